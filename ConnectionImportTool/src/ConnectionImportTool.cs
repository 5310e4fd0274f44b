using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using ListViewEx;
using Microsoft.Win32;
using System.Diagnostics;

namespace ConnectionImportTool
{
    public partial class ConnectionImportTool : Form
    {
        /// <summary>
        /// The app-name prefix plus the installed DisplayVersion. It names the destination folder
        /// under _strWelteRexIncPath and stays null when no install is found in either registry view.
        /// </summary>
        private string _currentConnectVersion;
        /// <summary>
        /// Set in RetreiveAvailableVersionList to a folder under the roaming AppData folder; null
        /// until that runs.
        /// </summary>
        private string _strWelteRexIncPath;
        /// <summary>
        /// Holds the selected older Options.xml. Import prunes and edits this document in memory,
        /// then saves it over the current version's Options.xml.
        /// </summary>
        private XmlDocument _optionXmlDocument = new XmlDocument();
        /// <summary>
        /// True when the selected folder name contains "DRASAFEN". It decides between copying registry
        /// settings and copying workspace files.
        /// </summary>
        private Boolean _bDRASAFENVersion;
        public ConnectionImportTool()
        {
            InitializeComponent();
            this.CenterToParent();
            this.lvConnections.SubItemClicked += new ListViewEx.SubItemEventHandler(lvConnections_SubItemClicked);
            this.lvConnections.SubItemEndEditing += new SubItemEndEditingEventHandler(lvConnections_SubItemEndEditing);
        }
      
        private void ConnectionImportTool_Load(object sender, EventArgs e)
        {
            // When the main application is already running, every import control is disabled and
            // hidden, so only the red error label is left on the form.
            if (IsConnectRunning() == true)
            {
                this.lblErrorMsg.Visible = true;
                this.lblConnectionImport.Enabled = this.cmbVersions.Enabled = this.lblAvailConn.Enabled = this.btnDeleteConnection.Enabled = this.lvConnections.Enabled = this.lblChangeType.Enabled = btnImport.Enabled = false;
                this.lblConnectionImport.Visible = this.cmbVersions.Visible = this.lblAvailConn.Visible = this.btnDeleteConnection.Visible = this.lvConnections.Visible = this.lblChangeType.Visible = btnImport.Visible = false;
            }
            else
            {
                // The prefix plus DisplayVersion must match the folder naming under AppData,
                // because the current version's folder path is built from this string.
                string strAppName = "WelteRex Connect "; //this app name will prefix to _currentConnectVersion
                // The 64-bit registry view is tried first. The non-redirected key is only a
                // fallback, so a value found under Wow6432Node always wins.
                string strDisplayVersion = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayVersion", null);
                if (strDisplayVersion == null)
                {
                  //check if the Connect is installed with respect to 32-bit(only) PCs
                  strDisplayVersion = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayVersion", null);                 
                }

                // No install in either view: the combo gets a placeholder, and
                // _currentConnectVersion and _strWelteRexIncPath stay null.
                if (strDisplayVersion == null)
                {
                    cmbVersions.Items.Add("No Previous Version Available");
                    cmbVersions.Enabled = false;
                    // Setting SelectedIndex raises SelectedIndexChanged, so the version handler
                    // also runs for the placeholder text.
                    cmbVersions.SelectedIndex = 0;
                }
                else
                {
                    //Comapring and Storing the Current Connect version
                    _currentConnectVersion = strAppName + strDisplayVersion;

                    // send the current version, to get the list of available older versions
                    RetreiveAvailableVersionList();
                    //changing the inhouse Device Type if needed
                    cmbDeviceType.SelectedIndexChanged += new EventHandler(cmbDeviceType_SelectedIndexChanged);
                    // The designer leaves this off. Cell editing is turned on only when an
                    // installed version was found.
                    lvConnections.DoubleClickActivation = true;
                    ToolTip tt = new ToolTip();
                    tt.IsBalloon = true;
                    tt.SetToolTip(this.lvConnections, "Double-Click the Device Type of a Connection \nif you want to change the value between Serial & USB");
                    tt.SetToolTip(this.cmbVersions, "Available Connections\nin Previous Versions");
                    tt.SetToolTip(this.btnImport, "Import the Connections to \nCurrent Version of WelteRex Connect");
                }
            }
        }

        //Function to check whether the WelteRex Connect is running in the system
        private Boolean IsConnectRunning()
        {
            Int32 iNumFoundConnectInstances = 0;
            Process[] processList = Process.GetProcesses();
            foreach (Process process in processList)
            {
                // Under Mono the name is read only now, so a process that has exited since the
                // list was taken throws here; it is skipped.
                string strProcessName;
                try
                {
                    strProcessName = process.ProcessName;
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                // The match is case-sensitive and on a substring, so any process whose name
                // contains this text counts.
                if (strProcessName.Contains("WelterexConnect"))
                {
                    //no need to check the Connect ver, Donot allow to run Connect when this exe is running
                    iNumFoundConnectInstances++;
                }
            }
            // One matching process is enough to block the tool.
            if (iNumFoundConnectInstances > 0)
                return true;
            else return false;
        }

        //Function that searches all available previous versions of Connect and display in combobox
        private void RetreiveAvailableVersionList()
        {
            //Connect available Versions Folders should be located in the AppData/WelterexInc folder
            _strWelteRexIncPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Each version keeps its own subfolder here; its name is the version text shown in the
            // combo.
            _strWelteRexIncPath += "\\WelteRex Inc";

            //Retieve the current Connect App Display name and Version                
            string strCurrentAppDisplayName = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayName", null);
            string strDisplayVersion = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayVersion", null);
            // Both values are re-read from the 32-bit path only when DisplayName is missing from
            // the 64-bit view.
            if (strCurrentAppDisplayName == null)
            {
              //check if the Connect is installed with respect to 32-bit(only) PCs
              strCurrentAppDisplayName = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayName", null);
              strDisplayVersion = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\WelteRex Connect", "DisplayVersion", null);
            }

            //Check if the welterex inc folder exists in the AppData folder
            if (Directory.Exists(_strWelteRexIncPath))
            {
                DirectoryInfo dirinfo = new DirectoryInfo(_strWelteRexIncPath);
                String strCurrentVerSubString;

                //get all dirs list in the WelterexInc folder
                DirectoryInfo[] dirlist = dirinfo.GetDirectories();
                foreach (DirectoryInfo dir in dirlist)
                {
                    string strlistitem = dir.Name;
                    //verify if the connect is Full
                    if (strCurrentAppDisplayName != null && strCurrentAppDisplayName.StartsWith("WelteRex Connect"))
                    {
                        if (strlistitem.StartsWith("WelteRex Connect"))
                        {
                            //remove the 'WelteRex Connect' from the dir and get only folder with version alone
                            strCurrentVerSubString = strlistitem.Substring(17);

                            //skip 1.3.x versions, list only versions lower than the current version, compared as version numbers
                            Version folderVersion;
                            if (!strCurrentVerSubString.StartsWith("1.3.") && Version.TryParse(strCurrentVerSubString, out folderVersion) && folderVersion < new Version(strDisplayVersion))
                            {
                                cmbVersions.Items.Add(strlistitem);
                            }
                        }
                        else if (strlistitem.StartsWith("DRASAFEN"))
                        {
                            //DRASAFEN coming first, no need to compare, add to the list
                            cmbVersions.Items.Add(strlistitem);
                        }
                    }
                } // foreach

                // If no folder qualified, the placeholder is added; selecting it raises
                // SelectedIndexChanged and runs the load path for that text.
                if (cmbVersions.Items.Count <= 0)
                {
                    cmbVersions.Items.Add("No Previous Version Available");
                    cmbVersions.Enabled = false;
                    cmbVersions.SelectedIndex = 0;
                    return;
                }
                else cmbVersions.SelectedIndex = cmbVersions.Items.Count - 1;
            }
        }

        //Method that capture the value of the odd column
        private void lvConnections_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            // Column 1 holds the device type. Only that column is editable, and only while it
            // reads exactly "Serial" or "USB", so types such as Network cannot be changed.
            string strDeviceType = lvConnections.Items[e.Item.Index].SubItems[1].Text;
            if (e.SubItem == 1)
            {
                if (strDeviceType == "Serial" || strDeviceType == "USB")
                    this.lvConnections.StartEditing(this.cmbDeviceType, e.Item, e.SubItem);
            }
        }

        //Method to to select from combobox and store
        private void lvConnections_SubItemEndEditing(object sender, ListViewEx.SubItemEndEditingEventArgs e)
        {
            // Do Nothing
        }

        //CloseEditing when you leave the comboBox cell
        void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a value in the device combo ends the edit at once, without waiting for the
            // cell to lose focus.
            this.lvConnections.EndEditing(true);
        }

        //Handles the combobox change event
        private void cmbVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so rows from a previously selected version never mix with the new
            // ones.
            lvConnections.Items.Clear();
            //If the Version selected is DRASAFEN/Connect
            //This is Needed for registry settings for DRASAFEN workspace settings
            _bDRASAFENVersion = false;
            string strSelectedOptionsFile = _strWelteRexIncPath;
            strSelectedOptionsFile = strSelectedOptionsFile + "\\" + cmbVersions.SelectedItem.ToString() + "\\Options.xml";
            //ending with DRASAFEN
            Int32 index = cmbVersions.SelectedItem.ToString().IndexOf("DRASAFEN");
            if (index != -1)
            {
                _bDRASAFENVersion = true;
            }
            try
            {
                // A missing folder or file, or a malformed one, disables Import.
                _optionXmlDocument.Load(strSelectedOptionsFile);
            }
            catch (Exception exp) when (exp is IOException || exp is XmlException)
            {
                // The list is already empty here, so nothing from this version can be imported.
                btnImport.Enabled = false;
                return;
            }

            //access the document root element Options
            XmlNode oRoot = _optionXmlDocument.DocumentElement;

            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;

            //Access the childnodes options and configuration
            foreach (XmlNode oNode in oRoot.ChildNodes)
            {
                //Access the childnodes in configuration
                foreach (XmlNode configNode in oNode.ChildNodes)
                {
                    // Each configuration element becomes one row: its name as the row text and its
                    // type as the second column. The row is added only after all children are
                    // scanned, so the order of name and type inside the element does not matter.
                    if (configNode.Name == "configuration")
                    {
                        // A missing name or type child leaves that text empty.
                        item = new ListViewItem();
                        subItem = new ListViewItem.ListViewSubItem();
                        //Access the options in node
                        //Access child nodes to options inside configuration within options
                        foreach (XmlNode node in configNode.ChildNodes)
                        {
                            if (node.Name == "name")
                            {
                                item.Text = node.InnerText;
                            }
                            if (node.Name == "type")
                            {
                                subItem.Text = node.InnerText;
                            }
                        }
                        item.SubItems.Add(subItem);
                        lvConnections.Items.Add(item);
                    }
                }
            }
            // Button states follow the new row count.
            SetControlsStatus();
        }

        //Method handles the Del button clicking, removes the selected rows from the ListView 
        //in realtime which were not Added in the ultimate Option file
        private void btnDeleteConnection_Click(object sender, EventArgs e)
        {
            // Rows removed here leave the XML untouched. At import, every configuration whose name
            // has no remaining row is deleted from the document.
            foreach (ListViewItem litem in this.lvConnections.CheckedItems)
            {
                lvConnections.Items.Remove(litem);
            }
            SetControlsStatus();
        }

        //Method handles the enable/disable status of the import and del button
        private void SetControlsStatus()
        {
            // Delete needs at least one checked row; Import needs at least one row.
            ListView.CheckedIndexCollection indexCol = lvConnections.CheckedIndices;

            if (indexCol.Count > 0)
                btnDeleteConnection.Enabled = true;
            else btnDeleteConnection.Enabled = false;

            if (lvConnections.Items.Count > 0)
                this.btnImport.Enabled = true;
            else this.btnImport.Enabled = false;
        }
        private void lvConnections_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //Enable or Disable the Delete button depending on whether one or more items are checked
            SetControlsStatus();
        }

        // Method controls the clocking of the import button to complete the Adding the Version Selected to the Current Connect list
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Checked again because the main application may have been started after this form
            // opened.
            if (IsConnectRunning() == true)
            {
                MessageBox.Show("Please Close the WelteRex Connect,then do the Import Connections operation !", "Close WelteRex Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                #region Comparing XML and ListView: If needed Edit the Xml

                // Every options element in the document is pruned and edited against the list
                // rows.
                XmlNodeList optionsList = _optionXmlDocument.GetElementsByTagName("options");
                foreach (XmlNode optionsNode in optionsList)
                {

                    XmlNodeList list = optionsNode.ChildNodes;
                    Boolean removeAgain;
                    // Removing a child from the live ChildNodes list while enumerating it would
                    // disturb the walk. After each removal the walk breaks out and restarts from
                    // the first child, so no configuration is skipped.
                    do
                    {
                        removeAgain = false;
                        foreach (XmlNode listNode in list)
                        {
                            //Whether the two connection's name is same,Go for the Edit code
                            if (listNode.Name == "configuration")
                            {
                                XmlNodeList configureChlidNodeList = listNode.ChildNodes;
                                // Missing child elements leave these empty, so such a
                                // configuration matches no preset port and a row only by an empty
                                // name.
                                String strXmlName = "", strXmlType = "", strXmlPort = "";
                                Boolean bLayoutSelectedFound = false, bNetPresetFound = false;

                                foreach (XmlNode configureChildNode in configureChlidNodeList)
                                {
                                    if (string.Compare(configureChildNode.Name, "name", true) == 0)
                                        strXmlName = configureChildNode.InnerText;

                                    if (string.Compare(configureChildNode.Name, "type", true) == 0)
                                        strXmlType = configureChildNode.InnerText;

                                    if (string.Compare(configureChildNode.Name, "ipPort", true) == 0)
                                        strXmlPort = configureChildNode.InnerText;

                                    if (string.Compare(configureChildNode.Name, "LayoutSelected", true) == 0)
                                        bLayoutSelectedFound = true;

                                    if (string.Compare(configureChildNode.Name, "ipNetworkPreset", true) == 0)
                                        bNetPresetFound = true;
                                }
                                Boolean bNameFound = false;
                                {
                                    foreach (ListViewItem item in lvConnections.Items)
                                    {
                                        // Rows are matched by name only and case-insensitively. A
                                        // configuration is kept if any row has its name.
                                        if (string.Compare(item.SubItems[0].Text, strXmlName, true) == 0)
                                        {
                                            //change the USB value as specifed in Connect
                                            if (string.Compare(item.SubItems[1].Text, "USB", true) == 0)
                                            {
                                                // Only rows set to USB rewrite the XML; a row set to
                                                // Serial leaves the stored type and port unchanged.
                                                // A port of up to 6 characters gets the suffix. For
                                                // example, "COM3" (4 characters) becomes
                                                // "COM3-PortX-USBY" (15 characters), so a second
                                                // pass leaves it alone.
                                                foreach (XmlNode configureChildNode in configureChlidNodeList)
                                                {
                                                    if (string.Compare(configureChildNode.Name, "type", true) == 0)
                                                        configureChildNode.InnerXml = "Usb";

                                                    if (string.Compare(configureChildNode.Name, "port", true) == 0
                                                        && configureChildNode.InnerText.Length <= 6)
                                                        configureChildNode.InnerXml = configureChildNode.InnerText + "-PortX-USBY";

                                                }
                                            }
                                            // The element is created in the document element's
                                            // namespace so it joins the file's default namespace
                                            // rather than getting an empty one.
                                            if (!bLayoutSelectedFound)
                                            {
                                                XmlElement LayoutSelected = _optionXmlDocument.CreateElement("LayoutSelected", _optionXmlDocument.DocumentElement.NamespaceURI);
                                                LayoutSelected.InnerText = "LAYOUT1";
                                                listNode.AppendChild(LayoutSelected);
                                            }


                                            // Applies only to Network configurations without a
                                            // preset and only when the folder is exactly "DRASAFEN
                                            // 3.8.0", ignoring case. Ports "3000" and "10001" map
                                            // to fixed preset names; any other port gets an empty
                                            // ipNetworkPreset element.
                                            if (!bNetPresetFound && string.Compare(cmbVersions.SelectedItem.ToString(), "DRASAFEN 3.8.0", true) == 0 && string.Compare(strXmlType, "Network", true) == 0)
                                            {
                                                XmlElement NetPresetName = _optionXmlDocument.CreateElement("ipNetworkPreset", _optionXmlDocument.DocumentElement.NamespaceURI);
                                                if (string.Compare(strXmlPort, "3000", true) == 0)
                                                    NetPresetName.InnerText = "SPAN-SE";
                                                else if (string.Compare(strXmlPort, "10001", true) == 0)
                                                    NetPresetName.InnerText = "DL-V";

                                                listNode.AppendChild(NetPresetName);
                                            }
                                            bNameFound = true;
                                        }
                                    }
                                    // No remaining row carries this name, so the configuration is
                                    // dropped from the saved file.
                                    if (!bNameFound)
                                    {
                                        listNode.ParentNode.RemoveChild(listNode);
                                        removeAgain = true;
                                        break;
                                    }
                                }
                            }
                        }
                    } while (removeAgain);

                }


                #endregion

                #region StoreImportedConnections At the Optionfile in CurrWelteRex Connect node -Save the list to 'Options.xml'
                // The destination is the current version's folder, created when missing so Save
                // works even before the main application has written anything there.
                string strCurrOptionFileLocation = _strWelteRexIncPath;
                strCurrOptionFileLocation = strCurrOptionFileLocation + "\\" + _currentConnectVersion;
                if (!Directory.Exists(strCurrOptionFileLocation))
                {
                    Directory.CreateDirectory(strCurrOptionFileLocation);
                }
                strCurrOptionFileLocation += "\\Options.xml";

                // connectionsImported stays true only if the save and registry step finish. Success
                // messages are shown only while it is true.
                Boolean connectionsImported = true;
                Boolean importSuccess = true;
                try
                {
                    #region Store the selected Version circuit options to the Current version file xml
                    // Save replaces the whole current Options.xml with the edited older document;
                    // connections already stored there are not merged.
                    _optionXmlDocument.Save(strCurrOptionFileLocation);
                    #endregion

                    // Runs after the save, so a failed save leaves the registry untouched.
                    DoRegistryOperations();

                }
                catch (IOException exp)
                {
                    MessageBox.Show("Error Occurred : " + exp.Message, "Error Occured", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    MessageBox.Show("Connections Importing Process FAILED !", "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    connectionsImported = false;
                }
                catch (Exception )
                {
                    MessageBox.Show("Connections Importing Process FAILED !", "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    connectionsImported = false;
                    this.Close();
                }
                #endregion  ends

                #region Workspaces IMPORT-Only when the Selected version is "DRASAFEN pre 4.0.0"
                // Workspace files are copied only when the selected folder name has no "DRASAFEN"
                // and the connections step succeeded.
                if (!_bDRASAFENVersion && connectionsImported == true) //if its Connect 1.x DRASAFEN 3.x,Need to import Workspaces
                {
                    String strSelectedWorkspaceUrl = _strWelteRexIncPath;
                    strSelectedWorkspaceUrl = strSelectedWorkspaceUrl + "\\" + cmbVersions.SelectedItem.ToString() + "\\" + "Workspaces";
                    String strCurrentWorkspaceFolder = _strWelteRexIncPath;
                    strCurrentWorkspaceFolder = strCurrentWorkspaceFolder + "\\" + _currentConnectVersion + "\\" + "Workspaces";

                    try
                    {
                        // A missing source Workspaces folder is skipped and still counts as
                        // success.
                        if (Directory.Exists(strSelectedWorkspaceUrl))
                        {
                            // Copy
                            if (!Directory.Exists(strCurrentWorkspaceFolder))
                            {
                                Directory.CreateDirectory(strCurrentWorkspaceFolder);
                            }
                            // Only top-level files are copied; subfolders are ignored, and
                            // existing files of the same name are overwritten.
                            string[] files = Directory.GetFiles(strSelectedWorkspaceUrl);

                            // Copy the files and overwrite destination files if they already exist. 
                            foreach (string s in files)
                            {

                                // Use static Path methods to extract only the file name from the path.
                                string fileName = System.IO.Path.GetFileName(s);
                                string destFile = System.IO.Path.Combine(strCurrentWorkspaceFolder, fileName);
                                File.Copy(s, destFile, true);

                            }
                        }
                    }
                    catch (Exception )
                    {
                        MessageBox.Show("Workspaces importing Process FAILED !", "Workspaces import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        importSuccess = false;
                        this.Close();
                    }


                    // Both the connections step and the workspace copy must succeed for the
                    // message; the form closes either way.
                    if (importSuccess == true && connectionsImported == true)
                        MessageBox.Show("Available connections and workspaces are imported successfully !", "Import Done !", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.Close();

                }
                #endregion

                #region if the Current Connect version is > 4.0.0, show that connections are successfully imported
                else
                {
                    // On failure the catch above has already shown the error and closed the form.
                    if (connectionsImported == true)
                    {
                        MessageBox.Show("Available connections are imported successfully !", "Import Done !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
                #endregion
            }
        }

        // Method for Moving the RegistryFiles from available to new Connect version
        private void DoRegistryOperations()
        {
            string strConnectMRURegKey = "Software\\WelteRex Inc.\\Connect\\MRU_NEWCDU";
            string strConnectSettingsRegKey = "Software\\WelteRex Inc.\\Connect\\Settings";

            // Both blocks run only for DRASAFEN folders, so for any other folder this method changes
            // nothing.
            if (_bDRASAFENVersion == true)
            {
                //Delete the Workspace name settings in the Reisters-Applies to all Version of Connect
                using (RegistryKey SettingKey = Registry.CurrentUser.OpenSubKey(strConnectMRURegKey, true))
                {
                    // DeleteSubKeyTree throws when Workspaces is absent. The exception is
                    // swallowed, so a missing subkey is not an error.
                    try
                    {
                        if (SettingKey != null)
                            SettingKey.DeleteSubKeyTree("Workspaces");
                    }
                    catch (Exception ) 
                    {
                        /* Do nothing */
                    }          
                }
                using (RegistryKey SettingKey = Registry.CurrentUser.OpenSubKey(strConnectSettingsRegKey, true))
                {
                     try
                    {
                        if (SettingKey != null)
                            SettingKey.DeleteSubKeyTree("Workspaces");
                    }
                     catch (Exception ) 
                    {
                        /* Do nothing */
                    }
                }
                                   
            }
            //Only when the Connect version is DRASAFEN previous versions-Copy the Connections and Advanced mode from the registry if DRASAFEN version
            if (_bDRASAFENVersion == true)
            {
                //Copy reg key from reading path before
                string strSelectedRegkey = "Software\\WelteRex Inc.\\DRASAFEN"; //reglocaion of available DRASAFEN 3.x & Connect versions
                string strSelectedMRURegkey = "Software\\WelteRex Inc.\\DRASAFEN\\MRU_NEWCDU";
                RegistryKey selectedRegkey = Registry.CurrentUser.OpenSubKey(strSelectedRegkey);
                RegistryKey selectedMruRegkey = Registry.CurrentUser.OpenSubKey(strSelectedMRURegkey);
                // If the DRASAFEN key is absent, these defaults of 0 and an empty string are still
                // written to the current key below.
                Int32 iAdvancedMode = 0; string strCheckConnction = "";
                if (selectedRegkey != null)
                {
                    iAdvancedMode = (Int32)selectedRegkey.GetValue("AdvancedMode", 0);
                    strCheckConnction = (String)selectedRegkey.GetValue("IDS_1", "");
                }

                //WRITE Copying to location of previously Registers DRASAFEN 3.x and Connect path
                string strCurrConnectRegKey = "Software\\WelteRex Inc.\\Connect";               //0. registry locaion of available Connect versions
                string strCurrMRURegKey = "Software\\WelteRex Inc.\\Connect\\MRU_NEWCDU";       //reglocaion of Connect MRU
                RegistryKey currConnectRegkey = Registry.CurrentUser.OpenSubKey(strCurrConnectRegKey, true);
                // Nothing is written when the current key does not exist yet.
                if (currConnectRegkey != null)
                {
                    //1. Copy AdvancedMode and CheckString registry items
                    currConnectRegkey.SetValue("AdvancedMode", iAdvancedMode, RegistryValueKind.DWord);
                    currConnectRegkey.SetValue("IDS_1", strCheckConnction, RegistryValueKind.String);

                    //2.delete the "MRU" Key 
                    RegistryKey CurrMRUregkey = Registry.CurrentUser.OpenSubKey(strCurrMRURegKey, true);
                    // The key is opened only to test whether it exists. It is deleted and then
                    // recreated so the new MRU holds only the values copied below.
                    if (CurrMRUregkey != null)
                    {
                        // key exists, deleting
                        CurrMRUregkey.Close();
                        currConnectRegkey.DeleteSubKeyTree("MRU_NEWCDU");
                    }
                    //3.re-creating the "MRU NEW DRASAFEN" Key
                    CurrMRUregkey = Registry.CurrentUser.CreateSubKey(strCurrMRURegKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

                    //4. copy connections from sett menu in DRASAFEN previous version registry to Current Connect reg MRU section
                    if (selectedMruRegkey != null && CurrMRUregkey != null)
                    {
                        // Only MRU values whose names match a remaining row are copied, compared
                        // case-insensitively.
                        foreach (string MRUValueName in selectedMruRegkey.GetValueNames())
                        {
                            foreach (ListViewItem connectionItem in lvConnections.Items)
                            {
                                //Variations in connection Name; only if the connections names are same,proceed
                                if (string.Compare(connectionItem.SubItems[0].Text, MRUValueName, true) == 0)
                                {
                                    Int32 iindex = (Int32)selectedMruRegkey.GetValue(MRUValueName);
                                    // The DWORD read from the old key is written as 4 raw bytes.
                                    // For example, 5 becomes 05 00 00 00 on little-endian Windows.
                                    CurrMRUregkey.SetValue(MRUValueName, BitConverter.GetBytes(iindex), RegistryValueKind.Binary);
                                    // Stops at the first matching row, so each value is written
                                    // once even when rows share a name.
                                    break;  //continue do not move second
                                }
                            }
                        }
                    }
                    if (CurrMRUregkey != null)
                        CurrMRUregkey.Close();
                    currConnectRegkey.Close();
                }
                if (selectedRegkey != null)
                    selectedRegkey.Close();
                if (selectedMruRegkey != null)
                    selectedMruRegkey.Close();

            }

        }      
    }
}
