/*
 * Runs a Silverlight app, a panel and a page in-process through Host, which shows a root type,
 * prints an element tree and runs queued dispatcher work. Output captures what an action writes to
 * the console, which is how script calls are observed.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Xaml09.Panels;

namespace Tests
{
    [TestClass]
    public class SilverlightTests
    {
        /// <summary>
        /// The previous writer is restored in finally, so a throwing action does not leave the
        /// console redirected. Returns everything written in the meantime.
        /// </summary>
        public static string Output(Action action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        [TestMethod]
        public void AppStartsWithMainPageAndReportsUnhandledErrorsToThePage()
        {
            var shown = Host.Show(typeof(Xaml09.App));
            Assert.IsInstanceOfType(shown, typeof(Xaml09.MainPage));
            Assert.AreEqual("MainPage\n  StackPanel x:Name=LayoutRoot\n", Host.Tree(shown).Replace("\r", ""));

            // A throw queued on the dispatcher reaches the app's unhandled-error handling, which
            // writes a script call. The double quotes in the message come out as single quotes.
            Deployment.Current.Dispatcher.BeginInvoke(() => { throw new InvalidOperationException("a \"bad\" value"); });
            var script = Output(Host.RunDispatcher);
            StringAssert.StartsWith(script, "script: throw new Error(\"Unhandled Error in Silverlight Application a 'bad' value");
        }

        [TestMethod]
        public void RadialPanelKeepsDegreesAndLevelOfEachChild()
        {
            var panel = new RadialPanel();
            var first = new TextBlock();
            var second = new TextBlock();
            panel.Children.Add(first);
            panel.Children.Add(second);
            // Attached values are set on the first child only; the second child reads the
            // defaults, 0.
            RadialPanel.SetDegrees(first, 45);
            RadialPanel.SetLevel(first, 2);

            Assert.AreEqual(45d, RadialPanel.GetDegrees(first));
            Assert.AreEqual(2, RadialPanel.GetLevel(first));
            Assert.AreEqual(0d, RadialPanel.GetDegrees(second));
            Assert.AreEqual(0, RadialPanel.GetLevel(second));
            StringAssert.Contains(Host.Tree(panel), "TextBlock RadialPanel.Degrees=45 RadialPanel.Level=2");
        }

        /// <summary>
        /// Records the navigation event, so the test can check that showing the page navigated to
        /// the page itself.
        /// </summary>
        public class ObservedCustomerList : CustomerModule.Views.CustomerList
        {
            public NavigationEventArgs Navigation;
            protected override void OnNavigatedTo(NavigationEventArgs e) { base.OnNavigatedTo(e); Navigation = e; }
        }

        [TestMethod]
        public void CustomerListPageLoadsItsXamlWhenNavigatedTo()
        {
            var page = (ObservedCustomerList)Host.Show(typeof(ObservedCustomerList));
            Assert.AreEqual("LayoutRoot", ((Grid)page.Content).Name);
            Assert.AreSame(page, page.Navigation.Content);
        }
    }
}
