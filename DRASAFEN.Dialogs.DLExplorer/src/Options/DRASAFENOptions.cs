using System;
using System.IO;
using System.Xml;
using DRASAFEN.Schemas;
using Microsoft.Win32;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// The local options: the Options.xml of the installed version, in
    /// AppData\WelteRex Inc\WelteRex Connect &lt;DisplayVersion&gt;. The local groups are the
    /// groups element under the document element; the rest of the file is kept as it is.
    /// </summary>
    public class DRASAFENOptions
    {
        XmlDocument _document = new XmlDocument();
        string _fileName;
        XmlGroups _groups;

        public DRASAFENOptions()
        {
            // The installed version is read the way the import tool reads it: the 64-bit view
            // first, then the 32-bit path.
            string strDisplayVersion = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayVersion", null);
            if (strDisplayVersion == null)
                strDisplayVersion = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayVersion", null);

            // With no installed version there is no options file: the groups start empty and
            // Save writes nothing.
            if (strDisplayVersion != null)
                _fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WelteRex Inc", "WelteRex Connect " + strDisplayVersion, "Options.xml");

            if (_fileName != null && File.Exists(_fileName))
                _document.Load(_fileName);
            else
                _document.AppendChild(_document.CreateElement("Options"));

            XmlElement groups = _document.DocumentElement["groups"];
            if (groups == null)
                groups = (XmlElement)_document.DocumentElement.AppendChild(_document.CreateElement("groups"));
            _groups = new XmlGroups(groups);
        }

        /// <summary>
        /// The local groups, live: changes go to this object's document and are written by Save.
        /// </summary>
        public XmlGroups Groups
        {
            get { return _groups; }
        }

        public void Save()
        {
            if (_fileName == null)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            _document.Save(_fileName);
        }
    }
}
