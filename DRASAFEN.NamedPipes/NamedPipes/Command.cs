using System;

namespace DRASAFEN.NamedPipes
{
    /// <summary>
    /// A command on the pipe to the main application. Its name is the class name without
    /// "Command" (GetDevicesCommand sends "GetDevices").
    /// </summary>
    public class Command
    {
        /// <summary>
        /// Raised, off the UI thread, for every operation that reaches this command.
        /// </summary>
        public event EventHandler<CommandEventArgs> RaiseCommandEvent;

        protected Command(string target)
        {
            string name = GetType().Name;
            if (name.EndsWith("Command"))
                name = name.Substring(0, name.Length - "Command".Length);
            Operation = new Operation(Guid.NewGuid().ToString("N"), target, name);
        }

        /// <summary>
        /// The operation sent (outbound) or the last one received (inbound).
        /// </summary>
        public Operation Operation { get; internal set; }

        public string Id
        {
            get { return Operation.Id; }
        }

        internal void Raise(Operation operation)
        {
            EventHandler<CommandEventArgs> handler = RaiseCommandEvent;
            if (handler != null)
                handler(this, new CommandEventArgs(operation));
        }
    }

    /// <summary>
    /// A command the dialog sends; every reply with its id raises RaiseCommandEvent.
    /// </summary>
    public class OutboundCommand : Command
    {
        /// <param name="target">The device label, or "DRASAFEN" for the main application.</param>
        public OutboundCommand(string target) : base(target) { }

        public void Send()
        {
            Pipe.Client.Send(this);
        }
    }

    /// <summary>
    /// A command the main application sends to the dialog. It registers itself by its name when
    /// constructed; Send answers the last one received.
    /// </summary>
    public class InboundCommand : Command
    {
        public InboundCommand() : base("")
        {
            Pipe.Client.Register(this);
        }

        public void Send(string reply)
        {
            Operation answer = new Operation(Operation.Id, Operation.Target, Operation.Name);
            answer.Message.Set("status", reply);
            Pipe.Client.Write(answer);
        }
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(Operation operation)
        {
            Operation = operation;
        }

        /// <summary>
        /// The operation received.
        /// </summary>
        public Operation Operation { get; private set; }
    }
}
