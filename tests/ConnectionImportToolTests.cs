using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;
using ImportForm = ConnectionImportTool.ConnectionImportTool;

namespace Tests
{
    /// <summary>
    /// AppData is a scratch folder (XDG_CONFIG_HOME); the install and settings keys are written
    /// in the Mono registry and deleted again. Needs MONO_IOMAP=all and an X display.
    /// </summary>
    public class ConnectionImportToolTests : IDisposable
    {
        const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\WelteRex Connect";
        const string Settings = @"Software\WelteRex Inc.\";
        /// <summary>
        /// A random folder under the temp path, so runs never share or see each other's AppData.
        /// </summary>
        readonly string _appData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Kept so Dispose can put the caller's value back; it may be null when the variable was
        /// unset.
        /// </summary>
        readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ConnectionImportToolTests()
        {
            // Set before any form is built, because the form finds the version folders through
            // this variable.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
            // Clears keys a failed earlier run may have left. The false argument makes a missing
            // key not an error.
            DeleteKeys();
        }

        public void Dispose()
        {
            DeleteKeys();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            // Every test creates this folder through AddVersion, so it exists here and the
            // recursive delete does not throw.
            Directory.Delete(_appData, true);
        }

        static void DeleteKeys()
        {
            // Both the plain and the Wow6432Node uninstall paths are cleared, so neither can make
            // the form see an install.
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall, false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\WelteRex Connect", false);
            Registry.CurrentUser.DeleteSubKeyTree(Settings + "DRASAFEN", false);
            Registry.CurrentUser.DeleteSubKeyTree(Settings + "Connect", false);
        }

        string AddVersion(string folder, string configurations)
        {
            // The folder has no trailing period, unlike the registry path "WelteRex Inc."; keep
            // each as it is.
            string dir = Path.Combine(_appData, "WelteRex Inc", folder);
            Directory.CreateDirectory(dir);
            // A null gives a version folder with no Options.xml, which is the missing-file case.
            if (configurations != null)
                File.WriteAllText(Path.Combine(dir, "Options.xml"), "<Options xmlns=\"urn:options\"><options>" + configurations + "</options></Options>");
            return dir;
        }

        static string Config(string name, string type, string portTag, string port)
        {
            // The port tag is "port" for serial and USB rows and "ipPort" for network rows.
            return "<configuration><name>" + name + "</name><type>" + type + "</type><" + portTag + ">" + port + "</" + portTag + "></configuration>";
        }

        static ImportForm Open(string installedVersion)
        {
            // A null leaves no uninstall key at all, as after DeleteKeys.
            if (installedVersion != null)
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Uninstall, "DisplayName", "WelteRex Connect");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Uninstall, "DisplayVersion", installedVersion);
            }
            ImportForm form = new ImportForm();
            // Shown because a child control reports Visible as false while its form is hidden.
            form.Show();
            return form;
        }

        static T Get<T>(ImportForm form, string field)
        {
            // The controls are private fields. A renamed field makes GetField return null, and the
            // cast call then throws a NullReferenceException.
            return (T)typeof(ImportForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string[] Rows(ImportForm form)
        {
            // Each row reads "name|device type", for example "Bench|Serial".
            return Get<ListView>(form, "lvConnections").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
        }

        static string[] Versions(ImportForm form)
        {
            // Sorted so the assertion does not depend on the order in which the form adds the
            // folders.
            return Get<ComboBox>(form, "cmbVersions").Items.Cast<string>().OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Clicks the button and closes each message box it shows; returns their captions.
        /// </summary>
        static List<string> ClickClosingMessageBoxes(Button button)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on the UI thread, including inside a message box's modal
            // loop. Only that lets it close the box PerformClick is blocked on.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // ToList copies the forms first, because closing one changes OpenForms during
                    // the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                button.PerformClick();
            }
            return captions;
        }

        string SavedOptions()
        {
            // Import writes into a folder named after the installed version, which Open registers
            // as 4.1.0.
            return Path.Combine(_appData, "WelteRex Inc", "WelteRex Connect 4.1.0", "Options.xml");
        }

        [Fact]
        public void WhileConnectRunsOnlyTheRedMessageShowsAndImportRefuses()
        {
            AddVersion("WelteRex Connect 3.2.0", Config("Bench", "Serial", "port", "COM3"));
            // Opened before the process starts, so this form shows its normal controls and only
            // the import click has to refuse.
            ImportForm openedBefore = Open("4.1.0");
            string connectExe = Path.Combine(_appData, "WelterexConnectX");
            // A copy of sleep running under this name is the running Connect process the form has
            // to notice.
            File.Copy("/bin/sleep", connectExe);
            using (Process connect = Process.Start(connectExe, "60"))
            {
                try
                {
                    ImportForm form = Open("4.1.0");
                    Assert.True(Get<Label>(form, "lblErrorMsg").Visible);
                    Assert.False(Get<ComboBox>(form, "cmbVersions").Visible || Get<ListView>(form, "lvConnections").Visible || Get<Button>(form, "btnImport").Visible);
                    form.Close();

                    Assert.Equal(new[] { "Close WelteRex Connect" }, ClickClosingMessageBoxes(Get<Button>(openedBefore, "btnImport")));
                    // A refused import writes no options file.
                    Assert.False(File.Exists(SavedOptions()));
                }
                finally
                {
                    // Killed in finally so a failed assertion does not leave sleep running for 60
                    // seconds.
                    connect.Kill();
                    openedBefore.Close();
                }
            }
        }

        [Fact]
        public void ListsOlderVersionsAndDrasafenFoldersElseThePlaceholder()
        {
            // With 4.1.0 installed, only 3.2.0 and the DRASAFEN folder may be listed. 1.3.5 is
            // left out, as are 4.1.0 and everything newer. Leaving out 10.0.0 shows versions
            // compare as numbers; as text, "10.0.0" would sort before "4.1.0".
            foreach (string folder in new[] { "WelteRex Connect 1.3.5", "WelteRex Connect 3.2.0", "WelteRex Connect 4.1.0", "WelteRex Connect 4.2.0", "WelteRex Connect 10.0.0", "DRASAFEN 3.8.0" })
                AddVersion(folder, null);
            using (ImportForm form = Open("4.1.0"))
                Assert.Equal(new[] { "DRASAFEN 3.8.0", "WelteRex Connect 3.2.0" }, Versions(form));

            Directory.Delete(Path.Combine(_appData, "WelteRex Inc", "DRASAFEN 3.8.0"));
            // Installed 3.0.0 leaves no listable folder: 3.2.0 is newer and 1.3.5 is still left
            // out.
            using (ImportForm form = Open("3.0.0"))
                Assert.Equal(new[] { "No Previous Version Available" }, Versions(form));

            // With no install key at all the placeholder is shown too.
            DeleteKeys();
            using (ImportForm form = Open(null))
                Assert.Equal(new[] { "No Previous Version Available" }, Versions(form));
        }

        [Fact]
        public void ChoosingAVersionListsItsConfigurationsAndAMissingFileDisablesImport()
        {
            AddVersion("WelteRex Connect 3.2.0", Config("Bench", "Serial", "port", "COM3") + Config("Field", "Network", "ipPort", "3000"));
            // A DRASAFEN folder without Options.xml gives no rows and disables import.
            AddVersion("DRASAFEN 3.8.0", null);
            using (ImportForm form = Open("4.1.0"))
            {
                ComboBox versions = Get<ComboBox>(form, "cmbVersions");
                Button import = Get<Button>(form, "btnImport");
                versions.SelectedItem = "WelteRex Connect 3.2.0";
                Assert.Equal(new[] { "Bench|Serial", "Field|Network" }, Rows(form));
                Assert.True(import.Enabled);

                versions.SelectedItem = "DRASAFEN 3.8.0";
                Assert.Empty(Rows(form));
                Assert.False(import.Enabled);
            }
        }

        [Fact]
        public void DoubleClickingTheDeviceTypeOfASerialRowOpensTheComboAndPickingWritesIt()
        {
            AddVersion("WelteRex Connect 3.2.0", Config("Bench", "Serial", "port", "COM3") + Config("Field", "Network", "ipPort", "3000"));
            using (ImportForm form = Open("4.1.0"))
            {
                ListView list = Get<ListView>(form, "lvConnections");
                ComboBox deviceType = Get<ComboBox>(form, "cmbDeviceType");
                // OnMouseDoubleClick is protected, so it is invoked by reflection at a point 5
                // pixels inside the device-type cell.
                MethodInfo doubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The network row comes first, so the combo is checked to stay hidden before the
                // serial row opens it.
                foreach (int row in new[] { 1, 0 })
                {
                    Rectangle cell = list.Items[row].SubItems[1].Bounds;
                    doubleClick.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0) });
                    Assert.Equal(row == 0, deviceType.Visible);
                }
                // The list and the combo have different parents, so both positions are compared in
                // screen coordinates.
                Assert.Equal(list.RectangleToScreen(list.Items[0].SubItems[1].Bounds).Location, form.RectangleToScreen(deviceType.Bounds).Location);

                // Picking an item hides the combo and writes the choice into the row.
                deviceType.SelectedItem = "USB";
                Assert.False(deviceType.Visible);
                Assert.Equal(new[] { "Bench|USB", "Field|Network" }, Rows(form));
            }
        }

        [Fact]
        public void CheckedRowsAreRemovedByDelete()
        {
            AddVersion("WelteRex Connect 3.2.0", Config("A", "Serial", "port", "COM1") + Config("B", "Serial", "port", "COM2") + Config("C", "USB", "port", "COM3"));
            using (ImportForm form = Open("4.1.0"))
            {
                ListView list = Get<ListView>(form, "lvConnections");
                Button delete = Get<Button>(form, "btnDeleteConnection");
                // Checking any row enables Delete; once the checked rows are gone it is disabled
                // again.
                list.Items[0].Checked = list.Items[2].Checked = true;
                Assert.True(delete.Enabled);

                delete.PerformClick();
                Assert.Equal(new[] { "B|Serial" }, Rows(form));
                Assert.False(delete.Enabled);
            }
        }

        [Fact]
        public void ImportFromAConnectFolderSavesTheEditedOptionsAndCopiesTheWorkspaces()
        {
            // After the first two rows are deleted, Lab becomes row 0.
            string source = AddVersion("WelteRex Connect 3.2.0", Config("Gone1", "Serial", "port", "COM1") + Config("Gone2", "Serial", "port", "COM2")
                + Config("Lab", "Serial", "port", "COM4") + Config("Bench", "USB", "port", "COM5-PortX-USBY"));
            Directory.CreateDirectory(Path.Combine(source, "Workspaces"));
            File.WriteAllText(Path.Combine(source, "Workspaces", "a.wsp"), "workspace");
            ImportForm form = Open("4.1.0");
            ListView list = Get<ListView>(form, "lvConnections");
            list.Items[0].Checked = list.Items[1].Checked = true;
            Get<Button>(form, "btnDeleteConnection").PerformClick();
            // The type is written straight into the cell; import reads the row text, not the
            // combo.
            list.Items[0].SubItems[1].Text = "USB";

            Assert.Equal(new[] { "Import Done !" }, ClickClosingMessageBoxes(Get<Button>(form, "btnImport")));
            // A successful import closes and disposes the form.
            Assert.True(form.IsDisposed);
            XmlDocument saved = new XmlDocument();
            saved.Load(SavedOptions());
            // Rows saved as USB are written "Usb" with LAYOUT1. A plain port gets the suffix, so
            // "COM4" becomes "COM4-PortX-USBY", while "COM5-PortX-USBY" is kept as it is.
            Assert.Equal(new[] { "Lab|Usb|COM4-PortX-USBY|LAYOUT1", "Bench|Usb|COM5-PortX-USBY|LAYOUT1" },
                saved.GetElementsByTagName("configuration").Cast<XmlNode>().Select(c => string.Join("|", c.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText))));
            Assert.Equal("workspace", File.ReadAllText(Path.Combine(_appData, "WelteRex Inc", "WelteRex Connect 4.1.0", "Workspaces", "a.wsp")));
        }

        [Fact]
        public void ImportFromDrasafen380AddsNetworkPresetsAndCopiesTheRegistrySettings()
        {
            // Row 3, "Gone", is deleted before import. Its MRU entry must not be copied.
            AddVersion("DRASAFEN 3.8.0", Config("Span", "Network", "ipPort", "3000") + Config("Dlv", "Network", "ipPort", "10001")
                + Config("Other", "Network", "ipPort", "2000") + Config("Gone", "Serial", "port", "COM1"));
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Settings + "DRASAFEN", "AdvancedMode", 1);
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Settings + "DRASAFEN", "IDS_1", "check");
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Settings + @"DRASAFEN\MRU_NEWCDU", "Span", 2);
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Settings + @"DRASAFEN\MRU_NEWCDU", "Gone", 3);
            // This stale entry must not survive: after import Connect's MRU holds only Span.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Settings + @"Connect\MRU_NEWCDU", "Stale", 1);
            ImportForm form = Open("4.1.0");
            ListView list = Get<ListView>(form, "lvConnections");
            list.Items[3].Checked = true;
            Get<Button>(form, "btnDeleteConnection").PerformClick();

            Assert.Equal(new[] { "Import Done !" }, ClickClosingMessageBoxes(Get<Button>(form, "btnImport")));
            XmlDocument saved = new XmlDocument();
            saved.Load(SavedOptions());
            // The preset follows ipPort: 3000 gives SPAN-SE, 10001 gives DL-V, and any other port
            // gives an empty preset.
            Assert.Equal(new[] { "SPAN-SE", "DL-V", "" }, saved.GetElementsByTagName("ipNetworkPreset").Cast<XmlNode>().Select(n => n.InnerText));
            using (RegistryKey connect = Registry.CurrentUser.OpenSubKey(Settings + "Connect"))
            using (RegistryKey mru = connect.OpenSubKey("MRU_NEWCDU"))
            {
                Assert.Equal(1, connect.GetValue("AdvancedMode"));
                Assert.Equal("check", connect.GetValue("IDS_1"));
                Assert.Equal(new[] { "Span" }, mru.GetValueNames());
                // The MRU value set as the integer 2 comes back as the four bytes of
                // BitConverter.GetBytes(2), not as a number.
                Assert.Equal(BitConverter.GetBytes(2), mru.GetValue("Span"));
            }
        }
    }
}
