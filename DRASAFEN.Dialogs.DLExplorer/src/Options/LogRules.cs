using System;
using System.Collections.Generic;
using System.Xml;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// The kind of each known log (PVT, RAW, INS or OTHER), from the log list loglist.xml that is
    /// embedded in this assembly. Names compare without case; unknown logs are of no kind.
    /// </summary>
    public class LogRules
    {
        Dictionary<string, string> _logKinds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Loads the log list; the _Is*Log checks find nothing before this runs.
        /// </summary>
        public void InitLoglist()
        {
            XmlDocument document = new XmlDocument();
            using (var stream = typeof(LogRules).Assembly.GetManifestResourceStream("DRASAFEN.Dialogs.Options.loglist.xml"))
                document.Load(stream);
            foreach (XmlObject log in new XmlItemList(document.DocumentElement))
                _logKinds[log.Get("name")] = log.Get("kind");
        }

        public bool _IsPVTLog(string logName)
        {
            return _IsKind(logName, "PVT");
        }

        public bool _IsRAWLog(string logName)
        {
            return _IsKind(logName, "RAW");
        }

        public bool _IsINSLog(string logName)
        {
            return _IsKind(logName, "INS");
        }

        bool _IsKind(string logName, string kind)
        {
            string logKind;
            return _logKinds.TryGetValue(logName, out logKind) && logKind == kind;
        }
    }
}
