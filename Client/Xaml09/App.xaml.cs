/*
 * Sets a new MainPage as the root visual at startup. When no debugger is attached, unhandled
 * exceptions are marked handled and rethrown as a JavaScript error in the host browser page.
 */
namespace Xaml09
{
  public partial class App : System.Windows.Application
  {
    // constructor
    public App()
    {
      this.Startup += Application_Startup;
      this.Exit += Application_Exit;
      this.UnhandledException += Application_UnhandledException;
      InitializeComponent();
    }

    // private methods
    private void Application_Startup(object sender, System.Windows.StartupEventArgs e)
    {
      this.RootVisual = new MainPage();
    }

    private void Application_Exit(object sender, System.EventArgs e)
    {
    }

    private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e)
    {
      if (!System.Diagnostics.Debugger.IsAttached)
      {
        // Setting Handled keeps the application alive, and the report is queued on the dispatcher
        // instead of run inline.
        e.Handled = true;
        System.Windows.Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
      }
    }

    private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e)
    {
      try
      {
        string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
        // Swapping double quotes and CRLF pairs keeps the message from breaking the quoted script
        // string below.
        errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");
        System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
      }
      catch (System.Exception)
      {
      }
    }
  }
}
