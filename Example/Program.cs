/*
 * Turns each asynchronous client call into a blocking step, so the calls run strictly one after
 * another. Wait hands a start callback a completion action and blocks until that action runs or 30
 * seconds pass. Done builds on Wait for domain-service operations and rethrows their error. The
 * steps run against the server in this order: print a report, call the SOAP service, load, update
 * and insert employees, register a user and sign them in and out, list emoticons, and load
 * products.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Chapter17;
using Chapter17.Web;
using Chapter17.Web.Models;
using Chapter17.Web.Services;
using EmoticonExample;
using MvvmSample.Services;
using SilverlightPrintTest;
using SoapServiceExample.SilverService;

namespace Example
{
    // Does each job of the client library once against the running server and prints what came back.
    public static class Program
    {
        /// <summary>
        /// The event stays set once done runs, so a completion that fires before Wait begins still
        /// releases it. Each start must attach its handler before it begins the call.
        /// </summary>
        static void Wait(Action<Action> start)
        {
            var done = new ManualResetEventSlim();
            start(done.Set);
            if (!done.Wait(30000))
                throw new TimeoutException("No answer came back.");
        }

        /// <summary>
        /// Rethrows the operation's Error, so a failed load or submit stops Main rather than
        /// printing stale data. It returns the same operation so callers can read Entities or
        /// Value.
        /// </summary>
        static T Done<T>(T operation) where T : OperationBase
        {
            Wait(done => operation.Completed += (s, e) => done());
            if (operation.HasError)
                throw operation.Error;
            return operation;
        }

        /// <summary>
        /// The fragment is wrapped in a DataTemplate element that carries the XAML presentation
        /// namespace, so XamlReader can resolve TextBlock and StackPanel. The fragment must be
        /// well-formed XAML.
        /// </summary>
        static DataTemplate Template(string content)
        {
            return (DataTemplate)XamlReader.Load("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" + content + "</DataTemplate>");
        }

        public static void Main()
        {
            Console.WriteLine("== Employee report");
            // With these heights ReportTests gets two pages: 1056 minus the 40-high header and the
            // 16-high footer leaves 1000, which fits two 400-high items.
            var report = new EmployeeReport
            {
                PageHeaderTemplate = Template("<TextBlock Height=\"40\" Text=\"{Binding PageNumber}\" />"),
                ItemTemplate = Template("<StackPanel Height=\"400\"><TextBlock Text=\"{Binding Name}\" /><TextBlock Text=\"{Binding Title}\" /></StackPanel>"),
                PageFooterTemplate = Template("<TextBlock Height=\"16\" Text=\"Employee Report\" />")
            };
            // DataLoaded is subscribed before LoadData starts, so Print runs only after the data
            // has arrived.
            Wait(done => { report.DataLoaded += (s, e) => done(); report.LoadData(); });
            report.Print();

            Console.WriteLine("== SOAP sample");
            var soap = new SampleAsmxSoapClient();
            // Each handler prints either the result or the error message and then releases the
            // wait, so a failed call is reported without stopping the run. The object cast lets
            // the conditional mix a DateTime result with a string.
            Wait(done => { soap.GetTimeCompleted += (s, e) => { Console.WriteLine("GetTime: {0}", e.Error == null ? (object)e.Result : e.Error.Message); done(); }; soap.GetTimeAsync(); });
            Wait(done => { soap.GetCoolTextCompleted += (s, e) => { Console.WriteLine("GetCoolText(7): {0}", e.Error == null ? e.Result : e.Error.Message); done(); }; soap.GetCoolTextAsync(7); });
            Wait(done => { soap.SetSomethingCompleted += (s, e) => { Console.WriteLine("SetSomething(3, Ann): {0}", e.Error == null ? "done" : e.Error.Message); done(); }; soap.SetSomethingAsync(3, new WsUser { Name = "Ann" }); });

            Console.WriteLine("== Employees");
            var employees = new EmployeeContactContext();
            // Done has already rethrown any load failure, so Entities here holds the loaded
            // employees.
            foreach (var e in Done(employees.Load(employees.GetEmployeesQuery())).Entities)
                Console.WriteLine("{0} {1} {2}, {3}, hired {4:d}", e.EmployeeID, e.FirstName, e.LastName, e.Title, e.HireDate);
            // Changing a property of an entity that the context tracks makes the next
            // SubmitChanges send it.
            var first = employees.EmployeePresentationModels.First();
            first.Phone = "212-555-0100";
            Done(employees.SubmitChanges());
            Console.WriteLine("Changed the phone of {0} {1}", first.FirstName, first.LastName);
            // Adding to the entity set makes the next SubmitChanges send this employee as a new
            // one.
            employees.EmployeePresentationModels.Add(new EmployeePresentationModel
            {
                NationalIDNumber = "987654321", FirstName = "Ann", LastName = "Lee", EmailAddress = "ann0@adventure-works.com",
                Title = "Marketing Assistant", BirthDate = new DateTime(1980, 1, 2), HireDate = DateTime.Today,
                LoginID = @"adventure-works\ann0", MaritalStatus = "S", Gender = "F", VacationHours = 10, SickLeaveHours = 5, CurrentFlag = true
            });
            Done(employees.SubmitChanges());
            // A new context makes the listing come from the server, not from the entities the
            // first context already holds.
            var reloaded = new EmployeeContactContext();
            foreach (var e in Done(reloaded.Load(reloaded.GetEmployeesQuery())).Entities)
                Console.WriteLine("{0} {1} {2}, {3}, {4}", e.EmployeeID, e.FirstName, e.LastName, e.Title, e.Phone);
            // The Gender setter validates on assignment; for "X" it throws ValidationException,
            // and the message is printed.
            try
            {
                first.Gender = "X";
            }
            catch (ValidationException error)
            {
                Console.WriteLine("Gender \"X\": {0}", error.Message);
            }

            Console.WriteLine("== Sign-in");
            // The new WebContext becomes WebContext.Current, which the lines below read for the
            // signed-in user.
            new WebContext();
            var registration = new UserRegistrationContext();
            var user = new RegistrationData { UserName = "ann_0", Email = "ann0@adventure-works.com", FriendlyName = "Ann", Question = "Pet?", Answer = "Rex" };
            // Value is the result of CreateUser as returned by the server.
            Console.WriteLine("CreateUser ann_0: {0}", Done(registration.CreateUser(user, "P@ssw0rd")).Value);
            var authentication = new AuthenticationContext();
            // The arguments are the user name, the password, isPersistent false and no custom
            // data.
            Done(authentication.Load(authentication.LoginQuery("ann_0", "P@ssw0rd", false, null)));
            Console.WriteLine("Logged in: {0}, {1}", WebContext.Current.User.IsAuthenticated, WebContext.Current.User.DisplayName);
            Done(authentication.Load(authentication.LogoutQuery()));
            Console.WriteLine("Logged out: authenticated {0}", WebContext.Current.User.IsAuthenticated);

            Console.WriteLine("== Emoticons");
            foreach (var emoticon in new Repository().Emoticons.Values)
                Console.WriteLine("{0}: {1}", emoticon.Name, emoticon.ImageUrl);

            Console.WriteLine("== Products");
            var products = new ProductDataService();
            // Products is assigned just before ProductsLoaded is raised, so reading it after the
            // wait sees the loaded list.
            Wait(done => { products.ProductsLoaded += (s, e) => done(); products.LoadProducts(); });
            foreach (var product in products.Products)
                Console.WriteLine("{0}: {1}", product.Name, product.Price);
        }
    }
}
