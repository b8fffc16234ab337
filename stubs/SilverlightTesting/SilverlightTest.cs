// Stand-in for the Silverlight Unit Test Framework (Microsoft.Silverlight.Testing) on MSTest: an [Asynchronous]
// test goes on, as on Silverlight's UI thread, with the work posted back to its thread until it calls
// EnqueueTestComplete; an exception in that work fails the test, and so does a test that does not complete in time.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Microsoft.Silverlight.Testing
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AsynchronousAttribute : Attribute { }

    public class SilverlightTest
    {
        class TestThread : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
            public override void Post(SendOrPostCallback d, object state) { Work.Add(() => d(state)); }
        }

        readonly TestThread thread = new TestThread();
        SynchronizationContext previous;
        volatile bool complete;

        public TestContext TestContext { get; set; }

        [TestInitialize]
        public void StartTest()
        {
            previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(thread);
        }

        [TestCleanup]
        public void FinishTest()
        {
            try
            {
                if (!GetType().GetMethod(TestContext.TestName).IsDefined(typeof(AsynchronousAttribute), false))
                    return;
                var deadline = DateTime.Now.AddSeconds(30);
                while (!complete)
                {
                    Action work;
                    var left = deadline - DateTime.Now;
                    if (left < TimeSpan.Zero || !thread.Work.TryTake(out work, left))
                        Assert.Fail("The asynchronous test did not call EnqueueTestComplete in time.");
                    else
                        work();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// Completes at once here, so posted work still queued never runs; the Silverlight
        /// framework queues completion after earlier work.
        /// </summary>
        public void EnqueueTestComplete()
        {
            complete = true;
        }
    }
}
