/*
 * Runs five demos in turn, each printing a heading and its results to the console. The first draws
 * a process graph with MxGraph. The second replaces that generation with a Fakes stub of IGraph,
 * then with a shim on one MxGraph helper. The third saves a runtime's timers to a database that is
 * rebuilt from a SQL script on every run, then reads them back. The fourth sends a UTF-8 text
 * stream over TLS to a local PipefishServer, and Commerce.Run comes last. The helpers share no
 * fields and take no arguments, so each builds its own process, database or server.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Text;
using Microsoft.QualityTools.Testing.Fakes;
using Pipefish.Transport.SecureTcp.Streaming.Client;
using Stubs.Pipefish;
using RenvoVio.Workflow.Core.Runtime;
using RenvoVio.Workflow.DbPersistence;
using RenvoVio.Workflow.Core.Model;
using RenvoVio.Workflow.Designer;
using RenvoVio.Workflow.Designer.Fakes;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Designer();
            Fakes();
            Timers();
            Stream();
            Commerce.Run();
        }

        private static void Stream()
        {
            Console.WriteLine("== 004 stream sender: a stream sent to the stand-in Pipefish server");
            // The server's port defaults to 0, so the system picks a free loopback port and
            // ApiRoot carries that port. Disposing the server stops its listener, which happens
            // only after the receipt is printed.
            using (var server = new PipefishServer())
            {
                var stream = new MemoryStream(Encoding.UTF8.GetBytes("Hello from the stream sender."));
                // The server's TLS handshake demands a client certificate and refuses a null one,
                // so client.pfx is passed here. It is loaded from the program's folder with the
                // server's shared password. The thumbprint given is that of the server's own
                // certificate.
                var receipt = StreamSender.Send(stream, server.ApiRoot, PipefishServer.LoadCertificate("client.pfx"), server.Thumbprint);
                // Length is the server's count of the body bytes it received. The text is 29 ASCII
                // characters, so this prints 29 if the bytes arrive as sent.
                Console.WriteLine("receipt: id {0}, {1} bytes", receipt.Id, receipt.Length);
            }
        }

        private static void Fakes()
        {
            Console.WriteLine("== 003 designer fakes: a stubbed IGraph, and a shimmed helper for one run");
            var process = new ProcessDefinition();
            var start = new ActivityDefinition { Name = "Start", State = "Open", IsInitial = true };
            var end = new ActivityDefinition { Name = "End", State = "Closed", IsFinal = true };
            process.Activities.AddRange(new[] { start, end });
            process.Transitions.Add(new TransitionDefinition { Name = "finish", From = start, To = end, Classifier = TransitionClassifier.Direct });

            // The delegate replaces GenerateGraph on this stub object alone. With the two
            // activities added above, the call below prints "<stubbed 2 activities/>".
            IGraph stub = new StubIGraph { GenerateGraphProcessDefinitionGeneratorSettings = (p, s) => "<stubbed " + p.Activities.Count + " activities/>" };
            Console.WriteLine(stub.GenerateGraph(process, new GeneratorSettings()));
            // Shims can be set only inside this block. Leaving the block removes the detour, so
            // MxGraph works normally again after this method.
            using (ShimsContext.Create())
            {
                // The shim is assigned on the shim type rather than on an instance, so it detours
                // this helper for every MxGraph while the context is open. The graph printed below
                // is MxGraph's own output except where it calls the helper.
                ShimMxGraph.FormedActivityIdString = name => "shimmed_" + name;
                Console.WriteLine(new MxGraph().GenerateGraph(process, new GeneratorSettings()));
            }
        }

        private static void Timers()
        {
            Console.WriteLine("== 001 persistence: a runtime's timers saved and loaded back");
            // The application config must hold a "Workflow" connection string. If it does not,
            // settings is null and the next line throws.
            var settings = ConfigurationManager.ConnectionStrings["Workflow"];
            // This assumes the connection string is "Data Source=" followed only by a file path,
            // so "Data Source=workflow.db" deletes workflow.db. File.Delete does nothing when the
            // file is missing, so the script below always runs against an empty file.
            File.Delete(settings.ConnectionString.Substring("Data Source=".Length));
            // The provider name from the config must be registered with DbProviderFactories, or
            // GetFactory throws.
            using (var connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                var command = connection.CreateCommand();
                // The whole script, read from beside the executable, runs as a single command to
                // create the tables the persistence layer uses.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkflowRuntime.sql"));
                command.ExecuteNonQuery();
            }

            var runtimeId = Guid.NewGuid();
            var processId = Guid.NewGuid();
            new RuntimePersistence("Workflow").SaveTimer(runtimeId, new RuntimeTimer(new Dictionary<TimerKey, DateTime>
            {
                { new TimerKey { ProcessId = processId, TimerName = "remind" }, new DateTime(2026, 12, 16, 9, 0, 0) },
                { new TimerKey { ProcessId = processId, TimerName = "escalate" }, new DateTime(2026, 12, 18, 9, 0, 0) }
            }));
            // A second RuntimePersistence reads the timers back by the same runtimeId that was
            // used to save them.
            foreach (var timer in new RuntimePersistence("Workflow").LoadTimer(runtimeId).Timers)
            {
                // The "u" format prints the stored value unconverted with a trailing Z. For
                // example, the remind timer prints as 2026-12-16 09:00:00Z.
                Console.WriteLine("{0} {1}: {2:u}", timer.Key.ProcessId, timer.Key.TimerName, timer.Value);
            }
        }

        private static void Designer()
        {
            Console.WriteLine("== 002 designer: the graph of a process");
            var draft = new ActivityDefinition { Name = "Draft", State = "Open", IsInitial = true };
            var check = new ActivityDefinition { Name = "Check", State = "InReview" };
            var fix = new ActivityDefinition { Name = "Fix", State = "InReview" };
            var archive = new ActivityDefinition { Name = "Archive", State = "Closed", IsFinal = true };
            var process = new ProcessDefinition();
            process.Activities.AddRange(new[] { draft, check, fix, archive });
            process.Transitions.Add(new TransitionDefinition { Name = "submit", From = draft, To = check, Classifier = TransitionClassifier.Direct });
            // This reverse transition and "resubmit" form a check-to-fix-to-check loop, so the
            // graph has a cycle and is not a straight chain.
            process.Transitions.Add(new TransitionDefinition { Name = "reject", From = check, To = fix, Classifier = TransitionClassifier.Reverse });
            process.Transitions.Add(new TransitionDefinition { Name = "resubmit", From = fix, To = check, Classifier = TransitionClassifier.Direct });
            process.Transitions.Add(new TransitionDefinition { Name = "approve", From = check, To = archive, Classifier = TransitionClassifier.NextState });
            IGraph graph = new MxGraph();
            Console.WriteLine(graph.GenerateGraph(process, new GeneratorSettings()));
        }
    }
}
