/*
 * Lists the groups saved in the local options beside the groups stored on the current device, and
 * moves, edits, deletes, resets, starts and stops them by sending outbound commands. Each device
 * action sends a command whose reply event calls a handler; every handler re-posts itself to the
 * UI thread with BeginInvoke, detaches itself, and most end by re-reading the device list. A
 * refresh is a two-reply chain, group list then active group, which fills _dgvDLGroups row for row
 * from _dlGroups and sets _strActiveGroup. Starting is a four-step chain: status, log list, file
 * list, activation. Button states flow through _CommandButtonsState, _SetDLControlsState,
 * _CheckUploadEnabled and _CheckModifyEnabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRASAFEN.Schemas;
using DRASAFEN.NamedPipes;
using DRASAFEN.Dialogs.Options;
using DRASAFEN.Dialogs.DLExplorer.Properties;

namespace DRASAFEN.Dialogs.DLExplorer
{
    public partial class GroupsControl : UserControl
    {
        #region Private Data Members
        /// <summary>
        /// Owning form, used for localized strings, the current device name, the progress
        /// indicator, the raw-PVT check, viewing local groups, and as the control whose
        /// InvokeRequired decides thread hops.
        /// </summary>
        DLExplorerForm _mainForm;
        /// <summary>
        /// Groups read from DRASAFENOptions by RefreshLocalGroups; item i of _lbLocalGroups is the
        /// name of entry i here, which the upload handler relies on.
        /// </summary>
        XmlGroups _localGoups;
        /// <summary>
        /// Groups last reported by the device, null until the first group-list reply, so several
        /// checks test for null. Row i of _dgvDLGroups is built from entry i, and download, edit,
        /// start and rename index this list by row.
        /// </summary>
        XmlGroups _dlGroups;
        LogRules _logRules;
        bool _isAdvancedMode;
        /// <summary>
        /// Name of the group the device reported as running, or empty when none runs or the
        /// reported name matches no grid row; it drives _CheckModifyEnabled, the edit guard and
        /// IsGroupRunning.
        /// </summary>
        string _strActiveGroup = "";
        /// <summary>
        /// Kept so StartGroupForm can be given the same colors; set only through SetColorScheme.
        /// </summary>
        ColorScheme _clrScheme;
        #endregion

        #region Constructors
        public GroupsControl(DLExplorerForm mainForm)
        {
            // Builds the controls first, since every later step may touch them.
            InitializeComponent();
            _mainForm = mainForm;

            // Fix a DRASAFENOptions file that's got a group with a missing name property
            DRASAFENOptions options = new DRASAFENOptions();
            if (options.Groups.Count > 0)
            {
                // Only the first group whose name is empty is removed and saved, because the loop
                // breaks after one removal; any further nameless group stays until the next
                // construction.
                for (int i = 0; i < options.Groups.Count; ++i)
                {
                    if ("" == options.Groups[i].Get("name"))
                    {
                        options.Groups.RemoveAt(i);
                        options.Save();
                        break;
                    }

                }
            }

            // Create the _logRules object
            _logRules = new LogRules();
            // Runs once here, before any upload or start can call the _Is...Log checks on
            // _logRules.
            _logRules.InitLoglist();
        }
        #endregion

        #region UI Updates
        /// <summary>
        /// Each string is looked up with the control's Name as its key, so renaming a control in
        /// the designer changes the key it is translated by.
        /// </summary>
        public void UpdateUI()
        {
            // Update this control
            _lblDRASAFENGroups.Text = _mainForm.Language.GetString(_lblDRASAFENGroups.Name);
            _lblDLGroups.Text = _mainForm.Language.GetString(_lblDLGroups.Name);
            _btnGroupManage.Text = _mainForm.Language.GetString(_btnGroupManage.Name);
            _btnGroupUpload.Text = _mainForm.Language.GetString(_btnGroupUpload.Name);
            _btnGroupDownload.Text = _mainForm.Language.GetString(_btnGroupDownload.Name);
            _btnGroupDelete.Text = _mainForm.Language.GetString(_btnGroupDelete.Name);
            _btnGroupDeleteAll.Text = _mainForm.Language.GetString(_btnGroupDeleteAll.Name);
            _btnGroupRefresh.Text = _mainForm.Language.GetString(_btnGroupRefresh.Name);
            _btnGroupEdit.Text = _mainForm.Language.GetString(_btnGroupEdit.Name);
            _btnGroupStart.Text = _mainForm.Language.GetString(_btnGroupStart.Name);
            _btnGroupStop.Text = _mainForm.Language.GetString(_btnGroupStop.Name);
            _btnGroupRename.Text = _mainForm.Language.GetString(_btnGroupRename.Name);
            _btnGroupFactoryReset.Text = _mainForm.Language.GetString(_btnGroupFactoryReset.Name);
        }
        #endregion

        #region Control Event Handlers
        private void _GroupsControl_Load(object sender, EventArgs e)
        {
            // DL controls stay off until a group-list reply fills _dlGroups.
            _SetDLControlsState(false);
        }
        #endregion

        #region Data Exchange
        /// <summary>
        /// Local groups are refreshed first: RefreshLocalGroups ends by enabling the command
        /// buttons, and _RefreshDLGroups then disables them again until the device replies. The
        /// reverse order would leave them enabled while the request is pending.
        /// </summary>
        public void RefreshContent()
        {
            // Dispatch our commands
            RefreshLocalGroups();
            _RefreshDLGroups();
        }

        void _RefreshDLGroups()
        {
            // For this chain the progress is stopped only in _OnGetDLActiveGroupMessage, the
            // second reply.
            _mainForm.StartProgress();
            _CommandButtonsState(false);

            string strDevice = _mainForm.GetCurrentDevice();
            GetDLGroupsCommand command = new GetDLGroupsCommand(strDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLGroupsMessage);
            // The reply lands in _OnGetDLGroupsMessage, which sends the active-group query; the
            // buttons stay disabled until then.
            command.Send();
        }

        public void RefreshLocalGroups()
        {
            _mainForm.SetCulture();
            _mainForm.UpdateUI();
            
            // Populate from options
            DRASAFENOptions options = new DRASAFENOptions();
            // Keeps the same collection the list is built from, so list index i maps to
            // _localGoups[i].
            _localGoups = options.Groups;
            _lbLocalGroups.Items.Clear();
            if (options.Groups.Count > 0)
            {
                foreach (XmlGroup group in options.Groups)
                {
                    _lbLocalGroups.Items.Add(group.Get("name"));
                }
                // Selecting the first item raises SelectedIndexChanged, which rechecks the upload
                // button.
                _lbLocalGroups.SelectedIndex = 0;
            }

            // Runs even when the list is empty; it also recomputes the DL buttons from the current
            // _dlGroups.
            _CommandButtonsState(true);
        }

        /// <summary>
        /// Start and Stop are only ever switched off here; switching them on is left to the
        /// active-group reply, which knows whether a group runs.
        /// </summary>
        void _SetDLControlsState(bool state)
        {
            _dgvDLGroups.Enabled = state;
            _btnGroupDelete.Enabled = state;
            _btnGroupDeleteAll.Enabled = state;
            _btnGroupDownload.Enabled = state;
            _btnGroupEdit.Enabled = state;
            if (state == false)
            {
                _btnGroupStart.Enabled = state;
                _btnGroupStop.Enabled = state;
            }
        }

        /// <summary>
        /// Switches the buttons while a command is pending (false) and after it (true). With true,
        /// DL controls come on only if the device holds groups, and _CheckModifyEnabled runs last
        /// so its Delete, Delete All and Factory Reset choices override the earlier values. With
        /// false, Rename is not touched.
        /// </summary>
        private void _CommandButtonsState(bool state)
        {
            _btnGroupRefresh.Enabled = state;
            _btnGroupFactoryReset.Enabled = state;

            // Example: state true with _dlGroups null (no reply yet) or empty takes the else
            // branch and turns the grid, Delete, Delete All, Download and Edit off.
            if (_dlGroups != null && _dlGroups.Count > 0 && state != false)
            {
                _SetDLControlsState(true);
            }
            else
            {
                _SetDLControlsState(false);
            }

            if (state == true)
            {
                _CheckUploadEnabled();
                _CheckModifyEnabled();
            }
            else
            {
                _btnGroupUpload.Enabled = false;
                _btnGroupDelete.Enabled = false;
                _btnGroupDeleteAll.Enabled = false;
            }
        }

        void _OnGetDLGroupsMessage(object sender, CommandEventArgs args)
        {
            // Command replies may arrive on another thread. BeginInvoke queues this same handler
            // on the UI thread and returns at once. The form is asked, because this part is
            // refreshed while hidden and under Mono a control without a handle never reports
            // InvokeRequired.
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnGetDLGroupsMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                // Replaces the device list and rebuilds the grid in the same order, so a row index
                // equals its _dlGroups index.
                _dlGroups = args.Operation.Message.Groups;
                _dgvDLGroups.Rows.Clear();
                if (_dlGroups.Count > 0)
                {
                    foreach (XmlGroup group in _dlGroups)
                    {
                        string strName = group.Get("name");

                        // Every row starts with the stopped icon; the active-group reply switches
                        // the running one.
                        _dgvDLGroups.Rows.Add(new Object[] { Resources.group_stopped, strName });
                    }
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetDLGroupsMessage);
                // The handler was detached just above with an equal delegate (same target and
                // method), so a later event from that command cannot rebuild the grid again.
                _CommandButtonsState(true);

                string strDevice = _mainForm.GetCurrentDevice();
                // Second step of the refresh: asks which group runs, so the status icons and
                // _strActiveGroup can be set.
                GetDLActiveGroupCommand command = new GetDLActiveGroupCommand(strDevice);
                command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLActiveGroupMessage);
                command.Send();
            }
        }

        /// <summary>
        /// Second reply of the refresh chain; marks the running row, sets Start and Stop, and ends
        /// the progress.
        /// </summary>
        void _OnGetDLActiveGroupMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnGetDLActiveGroupMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                XmlParams parameters = args.Operation.Message.Params;
                string strParam = "";

                // An empty parameter list is read as no group running.
                if (parameters.Count > 0)
                {
                    strParam = parameters[0].Get("value");
                }

                // Example: reply value "Log1" with three groups gives Start off and Stop on; an
                // empty value gives Start on and Stop off; with no groups both are off.
                _btnGroupStart.Enabled = (strParam == "") && _dlGroups.Count > 0;
                _btnGroupStop.Enabled = (strParam != "") && _dlGroups.Count > 0;

                _strActiveGroup = "";
                // Names are compared exactly; if no row matches the reported name, every row shows
                // stopped and _strActiveGroup stays empty.
                foreach (DataGridViewRow row in _dgvDLGroups.Rows)
                {
                    if (Convert.ToString(row.Cells["groupName"].Value) == strParam)
                    {
                        row.Cells["groupStatus"].Value = Resources.group_started;
                        _strActiveGroup = strParam;
                    }
                    else
                    {
                        row.Cells["groupStatus"].Value = Resources.group_stopped;
                    }
                }

                // Modify buttons are recomputed after _strActiveGroup changes, as the earlier
                // _CommandButtonsState call saw the old value.
                _CheckModifyEnabled();

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetDLActiveGroupMessage);
                // Ends the progress begun in _RefreshDLGroups.
                _mainForm.StopProgress();
            }
        }
        #endregion

        #region Local Group Uploading ...
        private void _btnGroupUpload_Click(object sender, EventArgs e)
        {
            // Asks before anything is disabled; No leaves the control as it was.
            string strTitle = _mainForm.Language.GetString("MB_UploadGroup_Title");
            string strMessage = _mainForm.Language.GetString("MB_UploadGroup_Message");
            DialogResult result = MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            // Yes with no local selection sends nothing.
            if (_lbLocalGroups.SelectedIndices.Count > 0)
            {
                _CommandButtonsState(false);
                string strDevice = _mainForm.GetCurrentDevice();
                AddDLGroupsCommand command = new AddDLGroupsCommand(strDevice);
                command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnAddDLGroupsMessage);
                XmlGroups commandGroups = command.Operation.Command.Groups;

                foreach (int i in _lbLocalGroups.SelectedIndices)
                {
                    // Selected indices index _localGoups directly because the list was filled from
                    // it in order.
                    XmlGroup localGroup = _localGoups[i];
                    // If it's not PVT then it's not allowed raw logging at 50 hz
                    if (!_mainForm.IsCurrentDeviceRawPvt() && HasRawPvt(localGroup))
                    {
                        // One disallowed group aborts the whole upload before Send, so none of the
                        // selected groups is sent, and the buttons are restored.
                        strTitle = _mainForm.Language.GetString("MB_UploadGroupError_Title");
                        strMessage = localGroup.Get("name") + ": " + _mainForm.Language.GetString("MB_UploadGroupError_Message");
                        MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _CommandButtonsState(true);
                        return;
                    }
                    // The command's entry, found by the index AddItem returns, is renamed to what
                    // _dlGroups.GetNewName returns for the local name.
                    string strNewName = _dlGroups.GetNewName(localGroup.Get("name"));
                    int index = commandGroups.AddItem(localGroup);
                    commandGroups[index].Set("name", strNewName);
               }

                // The reply goes to _OnAddDLGroupsMessage, whose refresh re-enables the buttons.
                command.Send();
            }
        }

        private bool HasRawPvt(XmlGroup group)
        {
            foreach (XmlObject log in group.Logs)
            {
                if (_logRules._IsPVTLog(log.Get("name")) && log.Get("trigger") == "ONTIME" && Convert.ToDouble(log.Get("period")) <= 0.02)
                    return true;

                if (_logRules._IsRAWLog(log.Get("name")) && log.Get("trigger") == "ONTIME" && Convert.ToDouble(log.Get("period")) <= 0.02)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Refreshes the device groups after an upload reply and detaches itself, so one reply
        /// causes one refresh.
        /// </summary>
        void _OnAddDLGroupsMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnAddDLGroupsMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnAddDLGroupsMessage);
            }
        }
        #endregion

        #region Local Group Downloading ...
        private void _btnGroupDownload_Click(object sender, EventArgs e)
        {
            string strTitle = _mainForm.Language.GetString("MB_DownloadGroup_Title");
            string strMessage = _mainForm.Language.GetString("MB_DownloadGroup_Message");
            DialogResult result = MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            // Grid rows index _dlGroups directly, as both were built in the same order.
            if (_dgvDLGroups.SelectedRows.Count > 0)
            {
                DRASAFENOptions options = new DRASAFENOptions();
                foreach (DataGridViewRow row in _dgvDLGroups.SelectedRows)
                {
                    options.Groups.AddItem(_dlGroups[row.Index]);
                }
                // A fresh DRASAFENOptions is loaded, appended to and saved once after all selected
                // groups are added.
                options.Save();
            }

            // Runs even when nothing was selected, re-reading the local list from the saved
            // options.
            RefreshLocalGroups();
        }
        #endregion

        #region DL Group Deleting ...
        private void _btnGroupDelete_Click(object sender, EventArgs e)
        {
            // Without a selected row no question is asked and nothing is sent.
            if (_dgvDLGroups.SelectedRows.Count > 0)
            {
                string strTitle = _mainForm.Language.GetString("MB_DeleteGroup_Title");
                string strMessage = _mainForm.Language.GetString("MB_DeleteGroup_Message");
                DialogResult result = MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;

                _CommandButtonsState(false);
                string strDevice = _mainForm.GetCurrentDevice();
                DeleteDLGroupsCommand command = new DeleteDLGroupsCommand(strDevice);
                command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDeleteDLGroupsMessage);
                foreach (DataGridViewRow row in _dgvDLGroups.SelectedRows)
                {
                    // Groups are named by the text in their grid rows; with MultiSelect off this
                    // is at most one name.
                    command.Operation.Command.Params.AddItem((string)row.Cells["groupName"].Value);
                }
                command.Send();
            }
        }

        private void _btnGroupDeleteAll_Click(object sender, EventArgs e)
        { 
            string strTitle = _mainForm.Language.GetString("MB_DeleteAllGroup_Title");
            string strMessage = _mainForm.Language.GetString("MB_DeleteAllGroup_Message");
            DialogResult result = MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            _CommandButtonsState(false);

            string strDevice = _mainForm.GetCurrentDevice();
            // Clears the device's groups; its reply goes to the same handler as a single delete.
            ClearDLGroupsCommand command = new ClearDLGroupsCommand(strDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDeleteDLGroupsMessage);
            command.Send();
        }

        /// <summary>
        /// Shared reply handler for Delete and Delete All: reloads the device list and detaches
        /// itself.
        /// </summary>
        void _OnDeleteDLGroupsMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnDeleteDLGroupsMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnDeleteDLGroupsMessage);
            }
        }
        #endregion

        #region Control Updates
        private void _lbLocalGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            _CheckUploadEnabled();
        }

        /// <summary>
        /// Upload is allowed only when something is selected, the device list is known, and the
        /// total stays within 9 groups. Example: 3 selected with 6 on the device gives 9, enabled;
        /// 4 with 6 gives 10, disabled.
        /// </summary>
        void _CheckUploadEnabled()
        {
            int nLocalGroupSelected = _lbLocalGroups.SelectedIndices.Count;

            if (nLocalGroupSelected > 0 && _dlGroups != null && 
                ((nLocalGroupSelected + _dlGroups.Count) <= 9))
            {
                _btnGroupUpload.Enabled = true;
            }
            else
            {
                _btnGroupUpload.Enabled = false;
            }

        }

        void _CheckModifyEnabled()
        {
            // With no group running, every modify action is allowed, and with no group stored only
            // Factory Reset. While one runs, Factory Reset and Delete All stay off, and Delete, Edit
            // and Rename are allowed only for a selected row that is not the running group.
            if ("" == _strActiveGroup && _dgvDLGroups.Rows.Count > 0)                
            {
                _btnGroupFactoryReset.Enabled = true;
                _btnGroupDeleteAll.Enabled = true;
                _btnGroupDelete.Enabled = true;
                _btnGroupEdit.Enabled = true;
                _btnGroupRename.Enabled = true;
            }
            else
            {
                _btnGroupFactoryReset.Enabled = ("" == _strActiveGroup);
                _btnGroupDeleteAll.Enabled = false;
                _btnGroupDelete.Enabled = false;
                _btnGroupEdit.Enabled = false;
                _btnGroupRename.Enabled = false;
                // MultiSelect is off, so SelectedRows[0] is the single selected row. Example: with
                // "A" running and "B" selected, Delete, Edit and Rename come on; selecting "A"
                // leaves them off.
                if (_dgvDLGroups.SelectedRows.Count > 0 && _strActiveGroup != Convert.ToString(_dgvDLGroups.SelectedRows[0].Cells["groupName"].Value))
                {
                    _btnGroupDelete.Enabled = true;
                    _btnGroupEdit.Enabled = true;
                    _btnGroupRename.Enabled = true;
                }
            }
        }
        #endregion

        #region Manage local groups
        private void _btnGroupRefresh_Click(object sender, EventArgs e)
        {
            RefreshContent();
        }

        private void _btnGroupManage_Click(object sender, EventArgs e)
        {
            // Buttons are turned off while the main form shows the local group; they come back
            // only through a later _CommandButtonsState(true), such as the one at the end of
            // RefreshLocalGroups.
            _CommandButtonsState(false);
            _mainForm.ViewCurrentLocalGroup();
        }

        private void _lbLocalGroups_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Unlike the Manage button, a double-click leaves the buttons as they are.
            _mainForm.ViewCurrentLocalGroup();
        }
        #endregion

        #region Modify DL Group
        /// <summary>
        /// Refreshes the device groups after a modify reply and detaches itself.
        /// </summary>
        void _OnModifyDLGroupMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnModifyDLGroupMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnModifyDLGroupMessage);
            }
        }

        void _OnActivateDLGroupMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnActivateDLGroupMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                // Start is switched off for a 500 ms pause on the UI thread and then restored; the
                // refresh that follows recomputes Start and Stop from the device's active group.
                bool bState = _btnGroupStart.Enabled;
                _btnGroupStart.Enabled = false;
                Thread.Sleep(500);
                _btnGroupStart.Enabled = bState;
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnActivateDLGroupMessage);
            }
        }

        private void _dgvDLGroups_MouseClick(object sender, MouseEventArgs e)
        {
            // Passes nulls on purpose. The validation body reads e only when it is not null (to
            // cancel a refused edit, whose typed name Mono would otherwise still commit).
            _dgvDLGroups_CellValidating(null, null);
        }

        /// <summary>
        /// Handles the grid's check of an edited cell and the null-argument call from a mouse
        /// click. Only a cell in edit mode is checked; an edit of the running group is cancelled
        /// without a message, and an unchanged name does nothing.
        /// </summary>
        private void _dgvDLGroups_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_dgvDLGroups.IsCurrentCellInEditMode)
            {
                string oldName = Convert.ToString(_dgvDLGroups.CurrentCell.Value);
                if (oldName == _strActiveGroup)
                { 
                    _dgvDLGroups.CancelEdit();
                    if (e != null)
                        e.Cancel = true;
                    return;
                }

                // EditedFormattedValue is the text typed so far, while Value still holds the
                // stored name.
                string newName = Convert.ToString(_dgvDLGroups.CurrentCell.EditedFormattedValue);
                int index = _dgvDLGroups.CurrentCell.RowIndex;
                if (oldName != newName)
                {
                    bool bNameValid = _dlGroups.IsNameValid(newName);
                    if (!bNameValid)
                    {
                        string strTitle = _mainForm.Language.GetString("MB_GroupNotValid_Title");
                        string strMessage = _mainForm.Language.GetString("MB_GroupNotValid_Message");
                        MessageBox.Show(strMessage, strTitle);
                        _dgvDLGroups.CancelEdit();
                        if (e != null)
                            e.Cancel = true;
                        return;
                    }
                    // Checked only after IsNameValid passes. An accepted name is not cancelled, so
                    // the grid keeps it, and _DeleteAddGroup then replaces the group on the
                    // device.
                    bool bNameTaken = _dlGroups.IsNameAlreadyTaken(index, newName);
                    if (bNameTaken)
                    {
                        string strTitle = _mainForm.Language.GetString("MB_GroupAlreadyTaken_Title");
                        string strMessage = _mainForm.Language.GetString("MB_GroupAlreadyTaken_Message");
                        MessageBox.Show(strMessage, strTitle);
                        _dgvDLGroups.CancelEdit();
                        if (e != null)
                            e.Cancel = true;
                        return;
                    }
                    // Delete and Add group back to list
                    _DeleteAddGroup(index, newName);

                }
            }
        }

        /// <summary>
        /// Reply to the add step of _DeleteAddGroup; reloads the device groups so the grid shows
        /// the stored names.
        /// </summary>
        void _OnRenameDLGroupMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnRenameDLGroupMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnRenameDLGroupMessage);
            }
        }

        /// <summary>
        /// Also called from the Edit button with null arguments, which are not read. It needs
        /// exactly one selected row and refuses the running group with an error message.
        /// </summary>
        private void _dgvDLGroups_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_dgvDLGroups.SelectedRows.Count != 1)
                return;

            if (_dgvDLGroups.SelectedRows.Count > 0 && _strActiveGroup == Convert.ToString(_dgvDLGroups.SelectedRows[0].Cells["groupName"].Value))
            {
                string strTitle = _mainForm.Language.GetString("MB_StopActiveGroup_Title");
                string strMessage = _mainForm.Language.GetString("MB_StopActiveGroup_Message");
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int index = _dgvDLGroups.SelectedRows[0].Index;
   
            // GroupForm gets the whole _dlGroups list and the row index; after OK its entry there
            // holds the edited group.
            GroupForm editDlg = new GroupForm(_dlGroups, index, _mainForm.IsCurrentDeviceRawPvt(), _isAdvancedMode);

            // Modal over the main form; any result other than OK sends nothing.
            DialogResult result = editDlg.ShowDialog(_mainForm);
	        if (result == DialogResult.OK)
            {
                // An empty name keeps the name set in the dialog. The group is deleted under its
                // old name and re-added exactly as _dlGroups holds it after the dialog.
                _DeleteAddGroup(index, "");
            }
        }

        /// <summary>
        /// Replaces one device group by deleting it under its displayed name and adding the
        /// _dlGroups entry back. A non-empty newName renames that entry first; an empty one keeps
        /// it as it is. Only the add command has a reply handler, which refreshes the list; the
        /// delete is not awaited.
        /// </summary>
        void _DeleteAddGroup(int oldIndex, string newName)
        {
            string strDevice = _mainForm.GetCurrentDevice();

            // The delete names the group as it is stored on the device: the row still shows that
            // name, while GroupForm has already renamed the entry in _dlGroups.
            string strGroupName = Convert.ToString(_dgvDLGroups.Rows[oldIndex].Cells["groupName"].Value);
            DeleteDLGroupsCommand deleteCommand = new DeleteDLGroupsCommand(strDevice);
            deleteCommand.Operation.Command.Params.AddItem(strGroupName);
            deleteCommand.Send();

            // There seems to be no way to wait for completion of the send
            Thread.Sleep(100);

            // The 100 ms pause above blocks the UI thread. Example: newName "Log2" sets the
            // entry's name before the add, so the device receives the group as "Log2".
            if (newName != "")
            {
                _dlGroups[oldIndex].Set("name", newName);
            }

            AddDLGroupsCommand addCommand = new AddDLGroupsCommand(strDevice);
            addCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnRenameDLGroupMessage);
            XmlGroups commandGroups = addCommand.Operation.Command.Groups;
            commandGroups.AddItem(_dlGroups[oldIndex]);
            addCommand.Send();
        }

        /// <summary>
        /// Asks first, then disables the buttons and sends the reset; its reply refreshes the list.
        /// </summary>
        private void _btnGroupsFactoryReset_Click(object sender, EventArgs e)
        {
            string strTitle = _mainForm.Language.GetString("MB_GroupFactoryReset_Title");
            string strMessage = _mainForm.Language.GetString("MB_GroupFactoryReset_Message");
            DialogResult result = MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            _CommandButtonsState(false);
            string strDevice = _mainForm.GetCurrentDevice();
            ResetDLGroupsCommand command = new ResetDLGroupsCommand(strDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnResetDLGroupMessage);
            command.Send();
        }

        /// <summary>
        /// Refreshes after the reset reply and detaches itself.
        /// </summary>
        void _OnResetDLGroupMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnResetDLGroupMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnResetDLGroupMessage);
            }
        }

        /// <summary>
        /// Reuses the double-click path, which ignores its arguments.
        /// </summary>
        private void _btnGroupEdit_Click(object sender, EventArgs e)
        {
            _dgvDLGroups_CellDoubleClick(null, null);
        }
        #endregion

        #region Start/Stop DL Group
        /// <summary>
        /// First step of the start chain: status, then log list, then file list, then activation,
        /// each step sent from the previous reply's handler.
        /// </summary>
        private void _btnGroupStart_Click(object sender, EventArgs e)
        {
            string strDevice = _mainForm.GetCurrentDevice();
            GetDRASAFENStatusCommand command = new GetDRASAFENStatusCommand(strDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDRASAFENStatusMessage);
            command.Send();
       }

        void _OnGetDRASAFENStatusMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnGetDRASAFENStatusMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                string status = "";
                // If several loggingWindowStatus parameters arrive, the last one wins; a missing
                // one leaves status empty, which counts as not recording.
                foreach (XmlObject param in args.Operation.Message.Params)
                {
                    if (param.Get("name") == "loggingWindowStatus")
                    {
                        status = param.Get("value");
                    }
                }

                // ToUpper makes the check case-insensitive, so "Recording" also blocks the start.
                if ("RECORDING" == status.ToUpper())
                {
                   string strTitle = _mainForm.Language.GetString("MB_DRASAFENIsLogging_Title");
                   string strMessage = _mainForm.Language.GetString("MB_DRASAFENIsLogging_Message");
                   MessageBox.Show(strMessage, strTitle);
                }
                else
                {
                    // Progress starts only when the chain goes on; the log-list or file-list
                    // handler stops it.
                    _mainForm.StartProgress();
                    string strDevice = _mainForm.GetCurrentDevice();
                    GetLogListCommand command = new GetLogListCommand(strDevice);
                    command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetLogListMessage);
                    command.Send();
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetDRASAFENStatusMessage);
            }
        }

        void _OnGetLogListMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnGetLogListMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
            }
            else
            {
                XmlItemList logs = args.Operation.Message.LogList;

                // Assume more logs with 30 log requests
                int nMaxLogs = 30;

                // If an INS log is requested then assume more logs with 15 requests
                if (logs.Count > 0)
                {
                    // Sets the limit to 15 when any INS log is found on the device list.
                    for (int i = 0; i < logs.Count; i++)
                    {
                        if (_logRules._IsINSLog(logs[i].Get("name")))
                        {
                            nMaxLogs = 15;
                        }
                    }
                }

                // The group to start is the first selected grid row, so a row must be selected;
                // its _dlGroups entry is found by row index.
                XmlGroup theGroup = _dlGroups[_dgvDLGroups.SelectedRows[0].Index];
                int nLogsInGroup = 0;
                foreach (XmlObject log in theGroup.Logs)
                {
                    nLogsInGroup++;
					if (_logRules._IsINSLog(log.Get("name")))
					{
                        nMaxLogs = 15;
                    }
                }

                // The limit counts device logs plus the group's logs. Example: 10 on the device
                // and 5 in the group give 15, allowed under 30 but refused when any INS log sets
                // the limit to 15.
                if ((logs.Count + nLogsInGroup) >= nMaxLogs)
                {
                    _mainForm.StopProgress();
                    string strTitle = _mainForm.Language.GetString("MB_RequestTooManyLogs_Title");
                    string strMessage = _mainForm.Language.GetString("MB_RequestTooManyLogs_Message");
                    MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                      string strDevice = _mainForm.GetCurrentDevice();
                      GetDLFileListCommand command = new GetDLFileListCommand(strDevice);
                      command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLFileListMessage);
                      command.Send(); 

                }
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetLogListMessage);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one returns right after re-posting; the rest runs on the
        /// UI thread.
        /// </summary>
        void _OnGetDLFileListMessage(object sender, CommandEventArgs args)
        {
            if (_mainForm.InvokeRequired)
            {
                OnMessageDelegate _delegateOnMessage = new OnMessageDelegate(this._OnGetDLFileListMessage);
                BeginInvoke(_delegateOnMessage, new object[] { sender, args });
                return;
            }

            // Names of files on the device, offered in StartGroupForm.
            List<string> files = new List<string>();
            foreach (XmlObject file in args.Operation.Message.Files)
            {
                files.Add(file.Get("filename"));
            }

            ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetDLFileListMessage);
            // Progress ends here, before any dialog opens.
            _mainForm.StopProgress();

             // Check for start group that has no port/file 
            DialogResult result = DialogResult.OK;
            string port = "";
            string filename = "";

            // The name is taken from the second entry of SelectedCells.
            string groupName = Convert.ToString(_dgvDLGroups.SelectedCells[1].Value);
            // Only a group with a log on NO_PORTS or FILE asks for a port and file name; others
            // activate with the group name alone.
            if (GroupHasNoPortsOrFile(groupName))
            {
                StartGroupForm dlg = new StartGroupForm(_mainForm, groupName, files);
                dlg.SetColorScheme(_clrScheme);
                result = dlg.ShowDialog();
                port = dlg.Port;
                filename = dlg.Filename;

            }

            // Cancel ends the chain with nothing sent; without the dialog the result stays OK.
            if (result != DialogResult.Cancel)
            {
                // Start is off while the command is built and sent, then set back; the reply
                // handler and its refresh set it again.
                bool bStartState = _btnGroupStart.Enabled;
                _btnGroupStart.Enabled = false;

                string strDevice = _mainForm.GetCurrentDevice();
                ActivateDLGroupCommand command = new ActivateDLGroupCommand(strDevice);
                command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnActivateDLGroupMessage);
                command.Operation.Command.Params.AddItem("groupName", groupName);

                // An empty port or file name is left out of the command.
                if (port != "")
                {
                    command.Operation.Command.Params.AddItem("port", port);
                }
                if (filename != "")
                {
                    command.Operation.Command.Params.AddItem("filename", filename);
                }

                command.Send();
                _btnGroupStart.Enabled = bStartState;
            }
        }

        /// <summary>
        /// Stopping is sent as an activation with an empty group name; the reply goes through
        /// _OnActivateDLGroupMessage and a refresh.
        /// </summary>
        private void _btnGroupStop_Click(object sender, EventArgs e)
        {
            string strDevice = _mainForm.GetCurrentDevice();
            ActivateDLGroupCommand command = new ActivateDLGroupCommand(strDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnActivateDLGroupMessage);
            command.Operation.Command.Params.AddItem("groupName", "");
            command.Send();     
        }

        /// <summary>
        /// True when any log of a group with this name has port NO_PORTS or FILE; false when no
        /// group has the name.
        /// </summary>
        private bool GroupHasNoPortsOrFile(string groupName)
        {
            foreach (XmlGroup group in _dlGroups)
            {
                if (group.Get("name") == groupName)
                {
                    foreach (XmlObject log in group.Logs)
                    {
                        if (log.Get("port") == "NO_PORTS" || log.Get("port") == "FILE")
                            return true;
                    }

                }
            }
            return false;
         }
        #endregion

        #region Rename DL Group
        /// <summary>
        /// Puts the name cell (column 1) of the one selected row in edit mode with its text
        /// selected; committing the edit goes through _dgvDLGroups_CellValidating, which sends the
        /// rename.
        /// </summary>
        private void _btnGroupRename_Click(object sender, EventArgs e)
        {
            if (_dgvDLGroups.SelectedRows.Count == 1)
            {
                _dgvDLGroups.CurrentCell = _dgvDLGroups.SelectedRows[0].Cells[1];
                _dgvDLGroups.BeginEdit(true);
             }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Text of the local list's SelectedItem, or an empty string when nothing is selected.
        /// </summary>
        public string GetSelectedGroup()
        {
            if (_lbLocalGroups.SelectedItem != null)
            {
                return _lbLocalGroups.SelectedItem.ToString();
            }
            return "";
        }

        private void _dgvDLGroups_SelectionChanged(object sender, EventArgs e)
        {
            // A selection change re-evaluates which modify buttons fit the selected row.
            _CheckModifyEnabled();
        }

        /// <summary>
        /// Reflects the last active-group reply, not a live query.
        /// </summary>
        public bool IsGroupRunning()
        {
            return (_strActiveGroup != "");
        }

        public void SetAdvancedMode(bool isOn)
        {
            // Passed to GroupForm when a device group is edited.
            _isAdvancedMode = isOn;
        } // SetAdvancedMode

        /// <summary>
        /// Stores the scheme for StartGroupForm and recolors the heading label with its background
        /// box, the two list captions and all eleven buttons.
        /// </summary>
        public void SetColorScheme(ColorScheme clrScheme)
        {
            this._clrScheme = clrScheme;
            this.lblPortSettings .ForeColor = clrScheme.clrMainFontColor;
            this.lblPortSettings.BackColor = this.pictureBox1.BackColor = clrScheme.clrHeadingBkColor;

            this._lblDRASAFENGroups.ForeColor = this._lblDLGroups.ForeColor = clrScheme.clrLblTextColor;

            this._btnGroupManage.BackColor = this._btnGroupUpload.BackColor = this._btnGroupDownload.BackColor = 
                this._btnGroupFactoryReset.BackColor = this._btnGroupDelete.BackColor = this._btnGroupDeleteAll.BackColor = 
                this._btnGroupEdit.BackColor =  this._btnGroupRename.BackColor =  this._btnGroupStart.BackColor = 
                this._btnGroupStop.BackColor =  this._btnGroupRefresh.BackColor = clrScheme.clrBtnBkColor;

            this._btnGroupManage.ForeColor = this._btnGroupUpload.ForeColor = this._btnGroupDownload.ForeColor =
                this._btnGroupFactoryReset.ForeColor = this._btnGroupDelete.ForeColor = this._btnGroupDeleteAll.ForeColor =
                this._btnGroupEdit.ForeColor = this._btnGroupRename.ForeColor = this._btnGroupStart.ForeColor =
                this._btnGroupStop.ForeColor = this._btnGroupRefresh.ForeColor = clrScheme.clrBtnTextColor;

        }


        #endregion

        /// <summary>
        /// Signature shared by every reply handler, so each can re-post itself with BeginInvoke.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);

    } // GroupsControl
} // DRASAFEN.Dialogs.DLExplorer
