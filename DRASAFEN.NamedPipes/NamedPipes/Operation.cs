using System.Xml;
using DRASAFEN.Schemas;

namespace DRASAFEN.NamedPipes
{
    /// <summary>
    /// One message on the pipe: &lt;operation id= target= name=&gt;&lt;command/&gt;&lt;message/&gt;&lt;/operation&gt;.
    /// A reply carries the id of the operation it answers.
    /// </summary>
    public class Operation
    {
        private readonly XmlElement _element;

        /// <summary>
        /// A new operation with an empty command and message part.
        /// </summary>
        public Operation(string id, string target, string name)
        {
            XmlDocument document = new XmlDocument();
            _element = document.CreateElement("operation");
            document.AppendChild(_element);
            _element.SetAttribute("id", id);
            _element.SetAttribute("target", target);
            _element.SetAttribute("name", name);
            _element.AppendChild(document.CreateElement("command"));
            _element.AppendChild(document.CreateElement("message"));
        }

        /// <summary>
        /// Wraps a received operation element.
        /// </summary>
        public Operation(XmlElement element)
        {
            _element = element;
        }

        public XmlElement Element
        {
            get { return _element; }
        }

        public string Id
        {
            get { return _element.GetAttribute("id"); }
        }

        public string Target
        {
            get { return _element.GetAttribute("target"); }
        }

        public string Name
        {
            get { return _element.GetAttribute("name"); }
        }

        /// <summary>
        /// What is sent: the command's parameters.
        /// </summary>
        public OperationCommand Command
        {
            get { return new OperationCommand(_element["command"]); }
        }

        /// <summary>
        /// What comes back: the reply's status and data.
        /// </summary>
        public OperationMessage Message
        {
            get { return new OperationMessage(_element["message"]); }
        }
    }

    /// <summary>
    /// The command part of an operation.
    /// </summary>
    public class OperationCommand : XmlObject
    {
        public OperationCommand(XmlElement element) : base(element) { }

        public XmlParams Params
        {
            get { return new XmlParams(Child("params")); }
        }

        public XmlPorts Ports
        {
            get { return new XmlPorts(Child("ports")); }
        }

        public XmlGroups Groups
        {
            get { return new XmlGroups(Child("groups")); }
        }

        /// <summary>
        /// The child element of that name, added when missing.
        /// </summary>
        protected XmlElement Child(string name)
        {
            XmlElement child = Element[name];
            if (child == null)
                child = (XmlElement)Element.AppendChild(Element.OwnerDocument.CreateElement(name));
            return child;
        }
    }

    /// <summary>
    /// The message part of an operation: Get("status") is the reply status ("ok", "inprogress", ...).
    /// </summary>
    public class OperationMessage : OperationCommand
    {
        public OperationMessage(XmlElement element) : base(element) { }

        public XmlInfo Info
        {
            get { return new XmlInfo(Child("info")); }
        }

        public XmlItemList Files
        {
            get { return new XmlItemList(Child("files")); }
        }

        public XmlObject FileInfo
        {
            get { return new XmlObject(Child("fileInfo")); }
        }

        public XmlItemList LogList
        {
            get { return new XmlItemList(Child("logList")); }
        }
    }
}
