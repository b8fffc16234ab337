/*
 * Exercises the generated SOAP client's event-based calls against the test server and against a
 * port with no listener. Completed attaches a handler, starts the call and waits up to 30 seconds,
 * then returns the completion event args so results and errors can be asserted.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SoapServiceExample.SilverService;

namespace Tests
{
    [TestClass]
    public class SoapTests
    {
        /// <summary>
        /// subscribe must run before call so that a fast completion still sets the event. result is
        /// written before Set, so it is visible after the wait.
        /// </summary>
        static T Completed<T>(Action<EventHandler<T>> subscribe, Action call) where T : AsyncCompletedEventArgs
        {
            T result = null;
            var done = new ManualResetEventSlim();
            subscribe((s, e) => { result = e; done.Set(); });
            call();
            Assert.IsTrue(done.Wait(30000), "the call did not complete");
            return result;
        }

        [TestMethod]
        public void SampleClientCallsTheSampleAsmxService()
        {
            var client = new SampleAsmxSoapClient();
            var time = Completed<GetTimeCompletedEventArgs>(h => client.GetTimeCompleted += h, client.GetTimeAsync);
            // The server's time must be within one minute of local time; the failure message shows
            // the returned value.
            Assert.IsTrue(Math.Abs((time.Result - DateTime.Now).TotalMinutes) < 1, time.Result.ToString());
            var text = Completed<GetCoolTextCompletedEventArgs>(h => client.GetCoolTextCompleted += h, () => client.GetCoolTextAsync(7));
            StringAssert.Contains(text.Result, "7");
            var set = Completed<AsyncCompletedEventArgs>(h => client.SetSomethingCompleted += h, () => client.SetSomethingAsync(3, new WsUser { Name = "Ann" }));
            Assert.IsNull(set.Error);
            // The server logs the arguments it received. Polling is needed because its output
            // lines arrive asynchronously.
            Server.WaitFor(() => Server.Output.Contains("SetSomething received count 3 and user Ann"));
            StringAssert.Contains(Server.Output, "SetSomething received count 3 and user Ann");
        }

        [TestMethod]
        public void CallWithNoServerListeningCompletesWithError()
        {
            // Nothing listens on port 8739, so the failure arrives as Error in the event args
            // rather than as an exception.
            var client = new SampleAsmxSoapClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8739/SampleAsmx.asmx"));
            var time = Completed<GetTimeCompletedEventArgs>(h => client.GetTimeCompleted += h, client.GetTimeAsync);
            Assert.IsNotNull(time.Error);
        }
    }
}
