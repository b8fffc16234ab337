// Stand-in for the Silverlight runtime's System.Windows: dependency properties, elements, Application,
// Deployment's dispatcher, MessageBox, HtmlPage and PrintDocument, with the members that the client calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace System.Windows
{
    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
        public object DefaultValue { get; private set; }
    }

    public class DependencyProperty
    {
        internal string Name;
        internal Type OwnerType;
        internal object DefaultValue;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return new DependencyProperty
            {
                Name = name,
                OwnerType = ownerType,
                DefaultValue = typeMetadata != null ? typeMetadata.DefaultValue
                    : propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null
            };
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Register(name, propertyType, ownerType, defaultMetadata);
        }
    }

    public class DependencyObject
    {
        internal readonly Dictionary<DependencyProperty, object> Values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            object value;
            if (!Values.TryGetValue(dp, out value))
                return dp.DefaultValue;
            var binding = value as Data.Binding;
            return binding != null ? binding.Resolve((this as FrameworkElement)?.DataContext) : value;
        }

        public void SetValue(DependencyProperty dp, object value) { Values[dp] = value; }
    }

    public struct Size
    {
        public Size(double width, double height) : this() { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public enum GridUnitType { Auto, Pixel, Star }

    public struct GridLength
    {
        public GridLength(double value, GridUnitType type) : this() { Value = value; GridUnitType = type; }
        public static GridLength Auto { get { return new GridLength(1.0, GridUnitType.Auto); } }
        public double Value { get; private set; }
        public GridUnitType GridUnitType { get; private set; }
    }

    public class UIElement : DependencyObject
    {
        public Size DesiredSize { get; private set; }

        internal virtual IEnumerable<UIElement> LogicalChildren { get { return Enumerable.Empty<UIElement>(); } }

        internal FrameworkElement Parent;

        // an element asks for the size that it is given; without one it asks for nothing
        public void Measure(Size availableSize)
        {
            var element = this as FrameworkElement;
            // The available size is ignored and children are not measured, whereas Silverlight's
            // Measure also sizes an element from its content and limits the result to the
            // available size.
            DesiredSize = element == null ? new Size() : new Size(
                double.IsNaN(element.Width) ? 0 : element.Width, double.IsNaN(element.Height) ? 0 : element.Height);
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));

        object dataContext;

        public string Name { get; set; }

        // the data context is inherited from the parent element until one is set
        public object DataContext
        {
            get { return dataContext ?? Parent?.DataContext; }
            set { dataContext = value; }
        }

        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }

        public object FindName(string name)
        {
            if (Name == name)
                return this;
            return LogicalChildren.OfType<FrameworkElement>().Select(c => c.FindName(name)).FirstOrDefault(found => found != null);
        }
    }

    public class DataTemplate : DependencyObject
    {
        internal Xml.Linq.XElement Content;

        public DependencyObject LoadContent()
        {
            return Markup.XamlReader.Build(Content, null);
        }
    }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Markup.XamlReader.LoadComponent(component, resourceLocator);
        }

        internal void OnStartup() { if (Startup != null) Startup(this, new StartupEventArgs()); }
        internal void OnExit() { if (Exit != null) Exit(this, EventArgs.Empty); }

        internal bool OnUnhandledException(Exception e)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(e, false);
            if (UnhandledException != null)
                UnhandledException(this, args);
            return args.Handled;
        }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class Deployment
    {
        static readonly Deployment current = new Deployment();
        readonly Threading.Dispatcher dispatcher = new Threading.Dispatcher();
        public static Deployment Current { get { return current; } }
        public Threading.Dispatcher Dispatcher { get { return dispatcher; } }
    }

    public enum MessageBoxResult { OK }

    public static class MessageBox
    {
        /// <summary>
        /// Writes the text to the console and returns OK at once, whereas Silverlight shows a modal
        /// dialog and returns only when the user closes it.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.WriteLine("MessageBox: " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly ConcurrentQueue<Action> Queue = new ConcurrentQueue<Action>();
        /// <summary>
        /// Only enqueues the action and returns nothing, whereas Silverlight's BeginInvoke
        /// schedules the action on the UI thread and returns a DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action a) { Queue.Enqueue(a); }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public Binding(string path) { Path = path; }
        public string Path { get; private set; }

        internal object Resolve(object source)
        {
            var property = source == null ? null : source.GetType().GetProperty(Path);
            return property == null ? null : property.GetValue(source);
        }
    }
}

namespace System.Windows.Browser
{
    public class HtmlWindow
    {
        // the page's script: what the application hands to the browser is written out
        public object Eval(string code)
        {
            // Returns null for any script, whereas a browser runs the script and returns its
            // result.
            Console.WriteLine("script: " + code);
            return null;
        }
    }

    public static class HtmlPage
    {
        static readonly HtmlWindow window = new HtmlWindow();
        public static HtmlWindow Window { get { return window; } }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri) { Content = content; Uri = uri; }
        public object Content { get; private set; }
        public Uri Uri { get; private set; }
    }
}

namespace System.Windows.Printing
{
    public class BeginPrintEventArgs : EventArgs { }
    public class EndPrintEventArgs : EventArgs { }

    public class PrintPageEventArgs : EventArgs
    {
        internal PrintPageEventArgs(Size printableArea) { PrintableArea = printableArea; }
        public Size PrintableArea { get; private set; }
        public UIElement PageVisual { get; set; }
        public bool HasMorePages { get; set; }
    }

    // The printer: a Letter page at 96 dpi; each page's tree is printed as text.
    public class PrintDocument
    {
        public event EventHandler<BeginPrintEventArgs> BeginPrint;
        public event EventHandler<PrintPageEventArgs> PrintPage;
        public event EventHandler<EndPrintEventArgs> EndPrint;

        public void Print(string documentName)
        {
            Console.WriteLine("Printing " + documentName);
            if (BeginPrint != null) BeginPrint(this, new BeginPrintEventArgs());
            PrintPageEventArgs page;
            int number = 0;
            do
            {
                page = new PrintPageEventArgs(new Size(816, 1056));
                if (PrintPage != null) PrintPage(this, page);
                Console.WriteLine("-- page " + ++number);
                Console.Write(Host.Tree(page.PageVisual));
            } while (page.HasMorePages);
            if (EndPrint != null) EndPrint(this, new EndPrintEventArgs());
        }
    }
}
