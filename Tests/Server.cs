/*
 * Runs Web.exe under mono once for the whole test assembly, collects its standard output lines and
 * kills the process after all tests. Other tests get service URLs from Address, which searches the
 * server's config text read at start, and poll with WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    // Starts the server (Web.exe with its own config) for the tests, as the README's command does.
    [TestClass]
    public static class Server
    {
        static Process server;
        static string config;
        /// <summary>
        /// The output-reading thread adds to this list, so both adding and reading lock it.
        /// </summary>
        static readonly List<string> output = new List<string>();

        // what the server has printed
        public static string Output { get { lock (output) return string.Join("\n", output); } }

        [AssemblyInitialize]
        public static void Start(TestContext context)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web.exe");
            config = File.ReadAllText(exe + ".config");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            // WaitFor gives up without an error, so this assert turns a server that never printed
            // its start line into a failure.
            WaitFor(() => Output.Contains("Server started"));
            Assert.IsTrue(Output.Contains("Server started"), "the server did not start");
        }

        [AssemblyCleanup]
        public static void Stop()
        {
            server.Kill();
        }

        public static string Address(string path)
        {
            var start = config.IndexOf("/" + path + "\"");
            return config.Substring(config.LastIndexOf('"', start) + 1, start - config.LastIndexOf('"', start) + path.Length);
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Polls every 100 ms, at most 200 times (about 20 seconds), and returns without
            // signalling a timeout, so callers assert the condition themselves.
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(100);
        }
    }
}
