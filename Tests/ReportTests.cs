/*
 * Tests the employee report's printing by capturing console output, which the split below treats
 * as pages that each begin with "-- page ". Print builds templates of the given heights, waits for
 * the data and returns one string per page, so the page counts show where the items break. The
 * failure case runs in a separate AppDomain whose config changes the endpoint port from 8731 to
 * 8739.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SilverlightPrintTest;

namespace Tests
{
    [TestClass]
    public class ReportTests
    {
        /// <summary>
        /// The XAML presentation namespace, which XamlReader needs to resolve the element names.
        /// </summary>
        const string Presentation = "xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"";

        static DataTemplate Template(string content)
        {
            return (DataTemplate)XamlReader.Load("<DataTemplate " + Presentation + ">" + content + "</DataTemplate>");
        }

        // the printer's page is 1056 high: the header and footer leave 1000 for the items when the header is 40
        static string[] Print(int headerHeight, int itemHeight)
        {
            var report = new EmployeeReport
            {
                PageHeaderTemplate = Template("<TextBlock Height=\"" + headerHeight + "\" Text=\"{Binding PageNumber}\" />"),
                ItemTemplate = Template("<StackPanel Height=\"" + itemHeight + "\"><TextBlock Text=\"{Binding Name}\" /><TextBlock Text=\"{Binding Title}\" /></StackPanel>"),
                PageFooterTemplate = Template("<TextBlock Height=\"16\" Text=\"Employees\" />")
            };
            var loaded = new ManualResetEventSlim();
            report.DataLoaded += (s, e) => loaded.Set();
            report.LoadData();
            Assert.IsTrue(loaded.Wait(30000), "the report's data did not load");
            var output = SilverlightTests.Output(report.Print);
            StringAssert.EndsWith(output.TrimEnd(), "MessageBox: Report complete.");
            // The text before the first page marker lands at index 0, and Skip(1) drops it, so
            // each element is one page.
            return output.Split(new[] { "-- page " }, StringSplitOptions.None).Skip(1).ToArray();
        }

        [TestMethod]
        public void ReportPrintsItsItemsInPagesWithHeaderAndFooter()
        {
            var pages = Print(40, 400);
            Assert.AreEqual(2, pages.Length);
            StringAssert.Contains(pages[0], "TextBlock Height=40 Grid.Row=0 Text=1");
            StringAssert.Contains(pages[1], "TextBlock Height=40 Grid.Row=0 Text=2");
            // Item lines are TextBlocks with Text and no Height, name then title for each employee
            // across both pages.
            var names = pages.SelectMany(p => p.Split('\n')).Where(l => l.Contains("Text=") && !l.Contains("Height")).Select(l => l.Trim()).ToArray();
            CollectionAssert.AreEqual(new[]
            {
                "TextBlock Text=Kevin Brown", "TextBlock Text=Marketing Assistant", "TextBlock Text=Guy Gilbert", "TextBlock Text=Production Technician - WC60",
                "TextBlock Text=Roberto Tamburello", "TextBlock Text=Engineering Manager", "TextBlock Text=Rob Walters", "TextBlock Text=Production Technician - WC60"
            }, names);
            Assert.IsTrue(pages.All(p => p.Contains("TextBlock Height=16 Grid.Row=2 Text=Employees")));
        }

        // in a domain of its own whose client config points the report at a port where no server listens
        [TestMethod]
        public void AFailedLoadIsShownAndRaisesNoDataLoaded()
        {
            var config = Path.GetTempFileName();
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace(":8731/", ":8739/"));
            // The new domain uses the changed config, so only its calls go to the port where
            // nothing listens. The temporary file and the domain are removed after the checks.
            var domain = AppDomain.CreateDomain("unreachable", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            domain.DoCallBack(LoadFromNoServer);
            // Results cross back from the other domain through SetData and GetData. A leading
            // MessageBox line shows that the failure was reported.
            StringAssert.StartsWith((string)domain.GetData("output"), "MessageBox: ");
            Assert.IsFalse((bool)domain.GetData("loaded"));
            AppDomain.Unload(domain);
            File.Delete(config);
        }

        /// <summary>
        /// Runs inside the other domain, so Console.SetOut here redirects only that domain's
        /// console. WaitFor polls for up to about 20 seconds until any output appears.
        /// </summary>
        static void LoadFromNoServer()
        {
            var report = new EmployeeReport();
            var loaded = false;
            report.DataLoaded += (s, e) => loaded = true;
            var output = new StringWriter();
            Console.SetOut(output);
            report.LoadData();
            Server.WaitFor(() => output.ToString().Length > 0);
            AppDomain.CurrentDomain.SetData("output", output.ToString());
            AppDomain.CurrentDomain.SetData("loaded", loaded);
        }

        [TestMethod]
        public void ItemsThatFillAPageExactlyStayOnOnePage()
        {
            // With a 40-high header the items get exactly 1000, so four 250-high items fill one
            // page. A 41-high header leaves 999, which pushes the fourth item onto a second page.
            Assert.AreEqual(1, Print(40, 250).Length);
            Assert.AreEqual(2, Print(41, 250).Length);
        }
    }
}
