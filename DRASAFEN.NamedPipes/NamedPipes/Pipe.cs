using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Xml;

namespace DRASAFEN.NamedPipes
{
    /// <summary>
    /// The named pipe to the main application. The pipe is in byte mode, so each operation goes
    /// as a frame: its length (4 bytes) and then its XML in UTF-8.
    /// </summary>
    public static class Pipe
    {
        /// <summary>
        /// The pipe name: the environment variable DRASAFEN_PIPE, else "DRASAFEN".
        /// </summary>
        public static string Name = Environment.GetEnvironmentVariable("DRASAFEN_PIPE") ?? "DRASAFEN";

        /// <summary>
        /// Reads one operation; null at the end of the stream.
        /// </summary>
        public static Operation Read(Stream stream)
        {
            byte[] length = ReadBytes(stream, 4);
            if (length == null)
                return null;
            byte[] body = ReadBytes(stream, BitConverter.ToInt32(length, 0));
            if (body == null)
                return null;
            XmlDocument document = new XmlDocument();
            document.LoadXml(Encoding.UTF8.GetString(body));
            return new Operation(document.DocumentElement);
        }

        /// <summary>
        /// Closes the dialog's connection, which ends its reader thread.
        /// </summary>
        public static void Close()
        {
            Client.Close();
        }

        public static void Write(Stream stream, Operation operation)
        {
            byte[] body = Encoding.UTF8.GetBytes(operation.Element.OuterXml);
            lock (stream)
            {
                stream.Write(BitConverter.GetBytes(body.Length), 0, 4);
                stream.Write(body, 0, body.Length);
                stream.Flush();
            }
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// The dialog's side: one connection per process, opened on the first send. A reader
        /// thread hands each reply to the command with its id, and each operation from the main
        /// application to the inbound command with its name.
        /// </summary>
        internal static class Client
        {
            private static readonly object _lock = new object();
            private static NamedPipeClientStream _stream;
            private static readonly Dictionary<string, Command> _waiting = new Dictionary<string, Command>();
            private static readonly Dictionary<string, InboundCommand> _inbound = new Dictionary<string, InboundCommand>();

            public static void Register(InboundCommand command)
            {
                lock (_lock)
                    _inbound[command.Operation.Name] = command;
            }

            public static void Send(OutboundCommand command)
            {
                lock (_lock)
                    _waiting[command.Id] = command;
                Write(command.Operation);
            }

            public static void Write(Operation operation)
            {
                Pipe.Write(Connect(), operation);
            }

            public static void Close()
            {
                lock (_lock)
                    if (_stream != null)
                        _stream.Dispose();
            }

            private static Stream Connect()
            {
                lock (_lock)
                {
                    if (_stream == null)
                    {
                        NamedPipeClientStream stream = new NamedPipeClientStream(".", Name, PipeDirection.InOut);
                        stream.Connect(5000);
                        _stream = stream;
                        Thread reader = new Thread(Receive);
                        reader.IsBackground = true;
                        reader.Start(stream);
                    }
                    return _stream;
                }
            }

            private static void Receive(object stream)
            {
                try
                {
                    Operation operation;
                    while ((operation = Read((Stream)stream)) != null)
                    {
                        Command command;
                        InboundCommand inbound = null;
                        lock (_lock)
                        {
                            // A reply ends its command unless more are to come.
                            if (_waiting.TryGetValue(operation.Id, out command) && operation.Message.Get("status").ToLower() != "inprogress")
                                _waiting.Remove(operation.Id);
                            if (command == null && _inbound.TryGetValue(operation.Name, out inbound))
                                command = inbound;
                        }
                        if (inbound != null)
                            inbound.Operation = operation;
                        if (command != null)
                            command.Raise(operation);
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                    // Closed by Close.
                }
                lock (_lock)
                    if (_stream == stream)
                        _stream = null;
            }
        }
    }
}
