// Stand-in for the Silverlight runtime's System.Windows.Controls: panels, UserControl, TextBlock, the navigation Page.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class UIElementCollection : Collection<UIElement>
    {
        readonly FrameworkElement owner;
        internal UIElementCollection(FrameworkElement owner) { this.owner = owner; }

        /// <summary>
        /// An element that already has a parent is silently re-parented here, whereas Silverlight
        /// throws when an element is added to a second parent.
        /// </summary>
        protected override void InsertItem(int index, UIElement item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }
        public new UIElementCollection Children { get; private set; }
        internal override IEnumerable<UIElement> LogicalChildren { get { return Children; } }
    }

    public class StackPanel : Panel { }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));

        public Grid() { RowDefinitions = new List<RowDefinition>(); }
        /// <summary>
        /// This is a plain List, whereas Silverlight uses a RowDefinitionCollection, and unlike
        /// Silverlight's Grid this one never lays its children out by row.
        /// </summary>
        public List<RowDefinition> RowDefinitions { get; private set; }

        public static void SetRow(FrameworkElement element, int value) { element.SetValue(RowProperty, value); }
        public static int GetRow(FrameworkElement element) { return (int)element.GetValue(RowProperty); }
    }

    public class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), null);
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
    }

    public class ContentElement : FrameworkElement
    {
        UIElement content;

        public UIElement Content
        {
            get { return content; }
            set { content = value; if (value != null) value.Parent = this; }
        }

        internal override IEnumerable<UIElement> LogicalChildren { get { return content == null ? Enumerable.Empty<UIElement>() : new[] { content }; } }
    }

    public class UserControl : ContentElement { }

    public class Page : ContentElement
    {
        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
        internal void Navigate(NavigationEventArgs e) { OnNavigatedTo(e); }
    }
}
