/*
 * Serves the dialog's pipe inside the test process and checks the command classes end to end. A
 * static constructor names the pipe after the process id and opens a single-instance server that
 * every test shares. Request connects on first use, then reads operations and skips those with
 * other ids, which passes over traffic left by earlier tests. Reply builds a response carrying the
 * request's id, target and name plus a status. Each test sends a command, answers it through the
 * server and waits on a ManualResetEvent that the command's event sets.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using DRASAFEN.NamedPipes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dialog's command classes against a pipe this test serves in place of the main
    /// application. The process keeps one connection, so all tests share one server end.
    /// </summary>
    public class NamedPipesTests
    {
        /// <summary>
        /// Shared because the client side keeps one connection for the whole process; the server
        /// allows just one instance.
        /// </summary>
        static readonly NamedPipeServerStream _server;

        static NamedPipesTests()
        {
            // Set before any command runs, so clients connect to this server.
            Pipe.Name = "DRASAFEN-tests-" + Process.GetCurrentProcess().Id;
            _server = new NamedPipeServerStream(Pipe.Name, PipeDirection.InOut, 1);
        }

        /// <summary>
        /// The next operation the dialog side sent with this id.
        /// </summary>
        static Operation Request(string id)
        {
            // The first request waits for the client to connect; later ones reuse that connection.
            if (!_server.IsConnected)
                _server.WaitForConnection();
            Operation operation;
            // Operations with other ids, such as requests left from earlier tests, are read and
            // dropped.
            do
                operation = Pipe.Read(_server);
            while (operation.Id != id);
            return operation;
        }

        static Operation Reply(Operation request, string status)
        {
            // Carries the same id, so the command matches the reply to itself.
            Operation reply = new Operation(request.Id, request.Target, request.Name);
            reply.Message.Set("status", status);
            return reply;
        }

        [Fact]
        public void OutboundCommandGetsItsReply()
        {
            GetDevicesCommand command = new GetDevicesCommand("DRASAFEN");
            // AddItem with one argument stores it under "value", which the check below reads.
            command.Operation.Command.Params.AddItem("config");
            CommandEventArgs received = null;
            ManualResetEvent replied = new ManualResetEvent(false);
            command.RaiseCommandEvent += (s, a) => { received = a; replied.Set(); };
            command.Send();

            Operation request = Request(command.Id);
            Assert.Equal("GetDevices", request.Name);
            Assert.Equal("DRASAFEN", request.Target);
            Assert.Equal("config", request.Command.Params[0].Get("value"));
            Operation reply = Reply(request, "ok");
            reply.Message.Info.AddItem().Set("label", "CFG-1001");
            Pipe.Write(_server, reply);

            Assert.True(replied.WaitOne(5000));
            Assert.Equal("CFG-1001", received.Operation.Message.Info[0].Get("label"));
        }

        [Fact]
        public void DownloadGetsEveryReplyUntilOk()
        {
            DownloadDLFilesCommand command = new DownloadDLFilesCommand("CFG-1001");
            List<string> statuses = new List<string>();
            ManualResetEvent done = new ManualResetEvent(false);
            command.RaiseCommandEvent += (s, a) =>
            {
                statuses.Add(a.Operation.Message.Get("status") + " " + a.Operation.Message.Params[0].Get("value"));
                if (a.Operation.Message.Get("status") == "ok")
                    done.Set();
            };
            command.Send();

            Operation request = Request(command.Id);
            // The fourth reply comes after ok and checks that the command has stopped listening.
            foreach (string status in new[] { "inprogress 10", "inprogress 50", "ok 100", "inprogress 100" })
            {
                Operation reply = Reply(request, status.Split(' ')[0]);
                reply.Message.Params.AddItem("percent", status.Split(' ')[1]);
                Pipe.Write(_server, reply);
            }

            Assert.True(done.WaitOne(5000));
            // Gives the late reply time to arrive before the statuses are compared.
            Thread.Sleep(200);
            // A late reply after "ok" no longer reaches the command.
            Assert.Equal(new[] { "inprogress 10", "inprogress 50", "ok 100" }, statuses);
        }

        [Fact]
        public void RefreshFromMainApplicationIsAnswered()
        {
            RefreshCommand refresh = new RefreshCommand();
            // Answers each inbound refresh with status OK.
            refresh.RaiseCommandEvent += (s, a) => ((InboundCommand)s).Send("OK");
            // The dialog connects with its first command.
            HelpCommand help = new HelpCommand("DRASAFEN");
            // The dialog connects with its first command, which happens before the server writes.
            help.Send();
            Request(help.Id);

            // The server starts this exchange with its own id, in the role of the main
            // application.
            Pipe.Write(_server, new Operation("main-1", "DRASAFEN", "Refresh"));

            // The dialog's answer is matched by the same id.
            Operation answer = Request("main-1");
            Assert.Equal("Refresh", answer.Name);
            Assert.Equal("OK", answer.Message.Get("status"));
        }
    }
}
