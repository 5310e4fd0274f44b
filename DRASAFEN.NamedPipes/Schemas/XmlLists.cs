using System;
using System.Xml;

namespace DRASAFEN.Schemas
{
    /// <summary>
    /// Device list and card-status items.
    /// </summary>
    public class XmlInfo : XmlList<XmlObject>
    {
        public XmlInfo(XmlElement element) : base(element, "item") { }
    }

    /// <summary>
    /// File list and log list.
    /// </summary>
    public class XmlItemList : XmlList<XmlObject>
    {
        public XmlItemList(XmlElement element) : base(element, "item") { }
    }

    /// <summary>
    /// Name/value parameters.
    /// </summary>
    public class XmlParams : XmlList<XmlObject>
    {
        public XmlParams(XmlElement element) : base(element, "param") { }

        public void AddItem(string value)
        {
            AddItem().Set("value", value);
        }

        public void AddItem(string name, string value)
        {
            XmlObject param = AddItem();
            param.Set("name", name);
            param.Set("value", value);
        }
    }

    /// <summary>
    /// Port settings.
    /// </summary>
    public class XmlPorts : XmlList<XmlObject>
    {
        /// <summary>
        /// The keys of the positional values that AddItem takes, in order.
        /// </summary>
        public static readonly string[] Fields = { "name", "power", "speed", "parity", "dataBits", "stopBits", "handshake", "echo", "breaks", "type" };

        public XmlPorts(XmlElement element) : base(element, "port") { }

        public void AddItem(object[] values)
        {
            XmlObject port = AddItem();
            for (int i = 0; i < Fields.Length && i < values.Length; i++)
                port.Set(Fields[i], Convert.ToString(values[i]));
        }
    }

    /// <summary>
    /// A logging group: its name and its logs (name, trigger, period, port).
    /// </summary>
    public class XmlGroup : XmlObject
    {
        public XmlGroup(XmlElement element) : base(element) { }

        public XmlItemList Logs
        {
            get
            {
                XmlElement logs = Element["logs"];
                if (logs == null)
                    logs = (XmlElement)Element.AppendChild(Element.OwnerDocument.CreateElement("logs"));
                return new XmlItemList(logs);
            }
        }
    }

    /// <summary>
    /// Group list. A group name is 1 to 8 letters, digits or '_' (the length of a logger file
    /// name); names compare without case.
    /// </summary>
    public class XmlGroups : XmlList<XmlGroup>
    {
        public const int MaxNameLength = 8;

        public XmlGroups(XmlElement element) : base(element, "group") { }

        protected override XmlGroup Wrap(XmlElement element)
        {
            return new XmlGroup(element);
        }

        /// <summary>
        /// Adds a copy of the group and returns its index.
        /// </summary>
        public int AddItem(XmlGroup group)
        {
            return AddCopy(group);
        }

        public bool IsNameValid(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Length > MaxNameLength)
                return false;
            foreach (char c in name)
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            return true;
        }

        /// <summary>
        /// True when a group other than the one at index already has the name.
        /// </summary>
        public bool IsNameAlreadyTaken(int index, string name)
        {
            for (int i = 0; i < Count; i++)
                if (i != index && string.Compare(this[i].Get("name"), name, true) == 0)
                    return true;
            return false;
        }

        /// <summary>
        /// The name itself when it is valid and free here; else its first characters with the
        /// lowest number appended that give a valid, free name.
        /// </summary>
        public string GetNewName(string name)
        {
            if (IsNameValid(name) && !IsNameAlreadyTaken(-1, name))
                return name;
            string stem = "";
            foreach (char c in name ?? "")
                if (char.IsLetterOrDigit(c) || c == '_')
                    stem += c;
            if (stem == "")
                stem = "GROUP";
            for (int number = 1; ; number++)
            {
                string suffix = number.ToString();
                string candidate = stem.Substring(0, Math.Min(stem.Length, MaxNameLength - suffix.Length)) + suffix;
                if (!IsNameAlreadyTaken(-1, candidate))
                    return candidate;
            }
        }
    }
}
