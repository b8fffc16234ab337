/*
 * Calls three server services over WCF through contracts declared here with the namespaces and
 * names the services use, so the channels match without generated proxies. The validation and
 * example services use basic HTTP. The score service is a duplex NetTcp channel whose callbacks
 * land in ScoreClient. MyErrorObject and IScoreClient come from the server assembly through the
 * extern alias.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using server::OutParamExample.Web;
using server::WcfScoreDuplex;

namespace Tests
{
    [TestClass]
    public class ServerTests
    {
        [ServiceContract(Namespace = "example.demohost.silverlightinaction", Name = "ValidationService")]
        public interface IValidationService
        {
            [OperationContract]
            bool ValidateSalaryAndLevel(int level, decimal salary);
        }

        [ServiceContract(Namespace = "", Name = "ExampleService")]
        public interface IExampleService
        {
            [OperationContract]
            string GetSomeData(int Id, out MyErrorObject myError);
        }

        [ServiceContract(Namespace = "Silverlight", Name = "IScoreService", CallbackContract = typeof(IScoreClient))]
        public interface IScoreService
        {
            /// <summary>
            /// One-way, so Register returns without waiting; the scores arrive later through the
            /// callback contract.
            /// </summary>
            [OperationContract(IsOneWay = true)]
            void Register();
        }

        class ScoreClient : IScoreClient
        {
            public readonly List<string> Scores = new List<string>();
            /// <summary>
            /// Callbacks may arrive on other threads, so each addition is locked.
            /// </summary>
            public void ScoreUpdate(string score) { lock (Scores) Scores.Add(score); }
        }

        static T Open<T>(string path)
        {
            // Uses a basic HTTP binding at the URL that Server.Address finds in the server's
            // config.
            return new ChannelFactory<T>(new BasicHttpBinding(), Server.Address(path)).CreateChannel();
        }

        [TestMethod]
        public void ValidateSalaryAndLevelChecksTheBandOfTheLevel()
        {
            var service = Open<IValidationService>("ValidationService.svc");
            // For level 100, 50000 and 55000 are accepted and 65000 is not; 55000 is rejected for
            // levels 101 and 103.
            Assert.IsTrue(service.ValidateSalaryAndLevel(100, 55000));
            Assert.IsFalse(service.ValidateSalaryAndLevel(101, 55000));
            Assert.IsFalse(service.ValidateSalaryAndLevel(103, 55000));
            Assert.IsTrue(service.ValidateSalaryAndLevel(100, 50000));
            Assert.IsFalse(service.ValidateSalaryAndLevel(100, 65000));
        }

        [TestMethod]
        public void GetSomeDataReturnsTheErrorAsOutParameter()
        {
            MyErrorObject error;
            // The call returns an empty string and delivers the error in the out parameter, not as
            // a fault.
            Assert.AreEqual("", Open<IExampleService>("ExampleService.svc").GetSomeData(1, out error));
            Assert.AreEqual("A big nasty error", error.Message);
        }

        [TestMethod]
        public void RegisteredClientReceivesScoresThenGameOver()
        {
            var client = new ScoreClient();
            var binding = new NetTcpBinding(SecurityMode.None);
            var service = new DuplexChannelFactory<IScoreService>(new InstanceContext(client), binding, Server.Address("ScoreService")).CreateChannel();
            service.Register();
            // Waits for four callbacks: three scores and then Game Over, in that order.
            Server.WaitFor(() => client.Scores.Count >= 4);
            CollectionAssert.AreEqual(new[] { " score: 1 - 0", " score: 1 - 1", " score: 1 - 2", "Game Over" }, client.Scores);
        }
    }
}
