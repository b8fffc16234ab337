/*
 * Brings up every WCF service listed under system.serviceModel/services and prints each endpoint
 * address, then starts page serving at the URL prefix from the pages app setting, with the
 * application's base directory as the site root. Main runs Start once and then parks its thread
 * forever, and it discards the returned list of hosts.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;

namespace Web
{
    // The server start: opens a ServiceHost for each service named in App.config and keeps them open until stopped.
    public static class Program
    {
        public static List<ServiceHost> Start()
        {
            var hosts = new List<ServiceHost>();
            var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
            foreach (ServiceElement service in services.Services)
            {
                // GetType with throwOnError set to true throws for a name that resolves to no
                // type, so one bad entry aborts startup and the services after it never open.
                var host = new ServiceHost(Type.GetType(service.Name, true));
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                    Console.WriteLine("{0} listens at {1}", service.Name, endpoint.Address);
                hosts.Add(host);
            }
            var pages = ConfigurationManager.AppSettings["pages"];
            Stubs.PageHost.Serve(pages, AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("Web pages are served at {0}", pages);
            return hosts;
        }

        public static void Main()
        {
            Start();
            Console.WriteLine("Server started; stop it with Ctrl+C.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
