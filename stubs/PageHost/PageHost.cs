// Stand-in for the web server that hosts the ASP.NET pages (IIS or xsp4; xsp4 does not start on Mono 6.8):
// an HttpListener that hands each request to Mono's own ASP.NET runtime through ApplicationHost.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Stubs
{
    public class PageHost : MarshalByRefObject
    {
        class Request : SimpleWorkerRequest
        {
            public int Status = 200;
            readonly string path;
            public Request(string page, string query, TextWriter output) : base(page, query, output) { path = "/" + page; }
            public override string GetFilePath() { return path; }
            public override string GetUriPath() { return path; }
            public override string GetPathInfo() { return ""; }
            public override string GetFilePathTranslated() { return HttpRuntime.AppDomainAppPath + path.Substring(1); }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
        }

        public int ProcessRequest(string page, string query, TextWriter output)
        {
            var request = new Request(page, query, output);
            HttpRuntime.ProcessRequest(request);
            return request.Status;
        }

        public static void Serve(string prefix, string physicalDir)
        {
            // the runtime loads the pages' code from the site's bin folder, as when a site is deployed
            var assembly = typeof(PageHost).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(physicalDir, "bin"));
            File.Copy(assembly, Path.Combine(physicalDir, "bin", Path.GetFileName(assembly)), true);
            var host = (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", physicalDir);
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    var output = new StringWriter();
                    context.Response.StatusCode = host.ProcessRequest(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), output);
                    using (var writer = new StreamWriter(context.Response.OutputStream))
                        writer.Write(output.ToString());
                }
            }) { IsBackground = true }.Start();
        }
    }
}
