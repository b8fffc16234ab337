// Stand-in for the Silverlight runtime's XAML parser: builds the elements that a XAML document names,
// with x:Name, attribute values, attached properties ("Grid.Row"), {Binding Member} and the
// default and clr-namespace xmlns mappings.
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    public static class XamlReader
    {
        const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        const string Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public static object Load(string xaml)
        {
            return Build(XElement.Parse(xaml), null);
        }

        // "/Assembly;component/File.xaml": the XAML embedded in that assembly
        internal static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            var assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
            using (var stream = assembly.GetManifestResourceStream(Path.GetFileName(parts[1])))
                Build(XElement.Load(stream), component);
        }

        internal static DependencyObject Build(XElement xml, object component)
        {
            if (xml.Name == XName.Get("DataTemplate", Presentation))
                return new DataTemplate { Content = xml.Elements().Single() };
            var element = component ?? Activator.CreateInstance(Resolve(xml.Name, xml));
            foreach (var attribute in xml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == XName.Get("Name", Xaml))
                    ((FrameworkElement)element).Name = attribute.Value;
                else if (attribute.Name.Namespace == XNamespace.None)
                    Set(element, attribute.Name.LocalName, attribute.Value, xml);
            }
            // Property elements such as Grid.RowDefinitions are skipped, so whatever they set is
            // lost, whereas Silverlight's parser applies them.
            foreach (var child in xml.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var content = (UIElement)Build(child, null);
                if (element is Panel)
                    ((Panel)element).Children.Add(content);
                else
                    ((ContentElement)element).Content = content;
            }
            return element as DependencyObject;
        }

        static void Set(object element, string name, string text, XElement scope)
        {
            var dot = name.IndexOf('.');
            var owner = dot < 0 ? element.GetType() : Resolve(XName.Get(name.Substring(0, dot), scope.GetDefaultNamespace().NamespaceName), scope);
            var property = name.Substring(dot + 1);
            // Only the Binding extension is recognized; other markup extensions such as
            // StaticResource reach the type converter as plain text, whereas Silverlight resolves
            // them.
            if (text.StartsWith("{Binding "))
            {
                var field = owner.GetField(property + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                ((DependencyObject)element).SetValue((DependencyProperty)field.GetValue(null), new Data.Binding(text.Substring(9).TrimEnd('}').Trim()));
            }
            else if (dot < 0)
            {
                var info = owner.GetProperty(property);
                info.SetValue(element, TypeDescriptor.GetConverter(info.PropertyType).ConvertFromInvariantString(text));
            }
            else
            {
                var setter = owner.GetMethod("Set" + property);
                var type = setter.GetParameters()[1].ParameterType;
                setter.Invoke(null, new[] { element, TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text) });
            }
        }

        // the default namespace names the runtime's controls; "clr-namespace:N;assembly=A" names N in a loaded assembly
        static Type Resolve(XName name, XElement scope)
        {
            var ns = name.NamespaceName;
            var clrNamespace = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : null;
            var fullNames = clrNamespace != null ? new[] { clrNamespace + "." + name.LocalName }
                : new[] { "System.Windows.Controls." + name.LocalName, "System.Windows." + name.LocalName };
            // A name that resolves to no type makes First throw InvalidOperationException, whereas
            // Silverlight reports a XamlParseException.
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => fullNames.Select(n => a.GetType(n))).First(t => t != null);
        }
    }
}
