// Stand-in for the Silverlight browser plug-in: given the client assembly and a class, it starts that
// Application (Startup, the dispatcher's work, Exit) or navigates to that Page, and prints the visual tree
// of what is shown as indented text: that text is the screen.
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace System.Windows
{
    public static class Host
    {
        public static int Main(string[] args)
        {
            var type = Assembly.LoadFrom(args[0]).GetType(args[1], true);
            Console.Write(Tree(Show(type)));
            Close();
            return 0;
        }

        public static UIElement Show(Type type)
        {
            if (typeof(Page).IsAssignableFrom(type))
            {
                var page = (Page)Activator.CreateInstance(type);
                Run(() => page.Navigate(new NavigationEventArgs(page, new Uri("/" + type.Name, UriKind.Relative))));
                RunDispatcher();
                return page;
            }
            var app = (Application)Activator.CreateInstance(type);
            Run(app.OnStartup);
            RunDispatcher();
            return app.RootVisual;
        }

        public static void Close()
        {
            if (Application.Current != null)
                Application.Current.OnExit();
        }

        // runs what the application gave the dispatcher, as the plug-in's UI thread does
        public static void RunDispatcher()
        {
            Action action;
            // The queue is drained only when this is called, so anything queued after the drain
            // ends is never run, unlike on the plug-in's UI thread.
            while (Deployment.Current.Dispatcher.Queue.TryDequeue(out action))
                Run(action);
        }

        // an exception thrown from the application's code goes to Application.UnhandledException
        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (Application.Current == null || !Application.Current.OnUnhandledException(e))
                    throw;
            }
        }

        public static string Tree(UIElement element)
        {
            var text = new StringBuilder();
            Write(element, 0, text);
            return text.ToString();
        }

        static void Write(UIElement element, int depth, StringBuilder text)
        {
            text.Append(' ', depth * 2).Append(element.GetType().Name);
            var framework = element as FrameworkElement;
            if (framework != null && framework.Name != null)
                text.Append(" x:Name=").Append(framework.Name);
            foreach (var dp in element.Values.Keys.OrderBy(p => p.Name))
            {
                var owner = dp.OwnerType.IsInstanceOfType(element) ? "" : dp.OwnerType.Name + ".";
                text.Append(' ').Append(owner).Append(dp.Name).Append('=').Append(element.GetValue(dp));
            }
            text.AppendLine();
            foreach (var child in element.LogicalChildren)
                Write(child, depth + 1, text);
        }
    }
}
