/*
 * Lists the log files on the current device and lets the user download, delete, rename, inspect
 * them and format the device's card, by sending device commands and handling their replies.
 * RefreshContent sends the list command, and _OnGetDLFileListMessage fills the grid, m_files and
 * m_openedFiles. If a debug log is present, a second command fetches its size, and
 * _OnGetDLFileInfoMessage finishes the refresh. Delete, rename and format replies all call
 * RefreshContent, so the grid is reloaded from the device after each change. Every reply handler
 * moves itself onto the UI thread with BeginInvoke and then detaches from its command. Which
 * buttons are enabled depends on the device kind reported by the main form and on which files the
 * last reply marked open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.DLExplorer
{
	public partial class LogsControl : UserControl
	{
		/// <summary>
		/// Owner form; it supplies the current device name, the language strings, the device-kind
		/// checks and the progress indicator.
		/// </summary>
		private DLExplorerForm m_mainForm;
		/// <summary>
		/// Files from the last list reply, in the same order as the grid rows they were added as;
		/// _ShowFileInformation relies on that order when it indexes this list by row index.
		/// </summary>
		private XmlItemList m_files;

		/// <summary>
		/// Local download folder for each device name, so switching devices brings back that
		/// device's folder; written by RefreshContent and by the folder box's Validating handler.
		/// </summary>
		private Dictionary<string, string> m_targetPathList;

		/// <summary>
		/// The grid holds full names with this extension while an edit holds only the base name, so
		/// the extension is added back before the name-clash check.
		/// </summary>
		private readonly string fileExtension = ".PDC";

        /// <summary>
        /// Names of the files the last list reply marked open; rebuilt on every reply. These names
        /// block delete, download, rename and format, and cancel any name edit.
        /// </summary>
        private List<string> m_openedFiles;
        /// <summary>
        /// Set by SetColorScheme and passed on to the file details dialog.
        /// </summary>
        private ColorScheme m_clrScheme;

		/// <summary>
		/// InitializeComponent must run first, because every other member works on the controls it
		/// creates.
		/// </summary>
		public LogsControl(DLExplorerForm mainForm)
		{
            InitializeComponent();
			m_mainForm = mainForm;

			m_targetPathList = new Dictionary<string, string>();

            m_openedFiles = new List<string>();
		}

		/// <summary>
		/// Relabels the controls from the language table, keyed by each control's designer Name
		/// (for example "_btnLogsDelete") and by "_dgvFilesCol" plus the column index, hidden
		/// columns included; the Size column, at index 2, reads "_dgvFilesCol2". File details and
		/// rename are hidden on SPANSE-based devices.
		/// </summary>
		public void UpdateUI()
		{
			m_lblLocalFolder.Text = m_mainForm.Language.GetString(m_lblLocalFolder.Name);

			for (int i = 0; i < m_dgvFiles.Columns.Count; i++)
			{
				m_dgvFiles.Columns[i].HeaderText = m_mainForm.Language.GetString("_dgvFilesCol" + i);
			}

			m_btnLogsFileInfo.Text = m_mainForm.Language.GetString(m_btnLogsFileInfo.Name);
            m_btnLogsFileInfo.Visible = !m_mainForm.IsCurrentDeviceSPANSEBased();
			m_btnLogsDelete.Text = m_mainForm.Language.GetString(m_btnLogsDelete.Name);
			m_btnLogsDeleteAll.Text = m_mainForm.Language.GetString(m_btnLogsDeleteAll.Name);
			m_btnLogsRename.Text = m_mainForm.Language.GetString(m_btnLogsRename.Name);
            m_btnLogsRename.Visible = !m_mainForm.IsCurrentDeviceSPANSEBased();
			m_btnLogsDownload.Text = m_mainForm.Language.GetString(m_btnLogsDownload.Name);

			m_btnLogFolderBrowse.Text = m_mainForm.Language.GetString(m_btnLogFolderBrowse.Name);

            m_btnLogsRefresh.Text = m_mainForm.Language.GetString(m_btnLogsRefresh.Name);
		}

		/// <summary>
		/// Every file button starts disabled and is only enabled once a list reply arrives.
		/// </summary>
		private void _LogsControl_Load(object sender, EventArgs e)
		{
			m_btnLogsDownload.Enabled = false;
			_SetControlsState(false);
		}

		/// <summary>
		/// Download, refresh and format are left out here; only the four buttons that act on listed
		/// files are switched.
		/// </summary>
		private void _SetControlsState(bool state)
		{
			m_btnLogsFileInfo.Enabled = state;
			m_btnLogsDelete.Enabled = state;
			m_btnLogsDeleteAll.Enabled = state;
			m_btnLogsRename.Enabled = state;
		}

		/// <summary>
		/// False disables refresh and every file button while a command is pending. True re-enables
		/// refresh, and leaves the choice for the file buttons to _CheckModifyEnabled only when a
		/// row is selected; with no selection, the file buttons stay off even when true is passed.
		/// The format button is never touched here.
		/// </summary>
		private void _CommandButtonsState(bool state)
		{
			m_btnLogsRefresh.Enabled = state;

			if (state)
			{
				if (m_dgvFiles.SelectedRows.Count > 0)
				{
					_CheckModifyEnabled();
					return;
				}
			}
			
			m_btnLogsDownload.Enabled = false;
			m_btnLogsDeleteAll.Enabled = false;
			m_btnLogsDelete.Enabled = false;
			m_btnLogsRename.Enabled = false;
			m_btnLogsFileInfo.Enabled = false;
		}

		/// <summary>
		/// Leaves every button unchanged on SPANK devices. On SPANSE devices, delete, delete all,
		/// download and format are enabled only when no file is open, and rename is not touched. On
		/// other devices, an open file or an empty grid turns all four file actions off. Delete,
		/// download and rename then come back on if the first selected row is not open. With A open
		/// and B selected, B can be deleted, but delete all stays off.
		/// </summary>
		private void _CheckModifyEnabled()
		{
			if (m_mainForm.IsCurrentDeviceSPANK())
			{
				return;
			}

            m_btnLogsFileInfo.Enabled = true;

            if (m_mainForm.IsCurrentDeviceSPANSE())
            {
                bool enable = (m_openedFiles.Count == 0);

                m_btnLogsDeleteAll.Enabled = enable;
				m_btnLogsDelete.Enabled = enable;
				m_btnLogsDownload.Enabled = enable;
                m_btnSDCardFormat.Enabled = enable;
            }
            else
            {
				if ((m_openedFiles.Count > 0) || (m_dgvFiles.Rows.Count == 0))
				{
					m_btnLogsDeleteAll.Enabled = false;
					m_btnLogsDelete.Enabled = false;
					m_btnLogsDownload.Enabled = false;
					m_btnLogsRename.Enabled = false;

					if (m_dgvFiles.SelectedRows.Count > 0)
					{
						if (!m_openedFiles.Contains(Convert.ToString(m_dgvFiles.SelectedRows[0].Cells["name"].Value)))
						{
							m_btnLogsDelete.Enabled = true;
							m_btnLogsDownload.Enabled = true;
							m_btnLogsRename.Enabled = true;
						}
					}
				}
				else
				{
					m_btnLogsDeleteAll.Enabled = true;
					m_btnLogsDelete.Enabled = true;
					m_btnLogsDownload.Enabled = true;
					m_btnLogsRename.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The reply arrives later through _OnGetDLFileListMessage, which stops the progress
		/// indicator and re-enables the buttons. The handler is attached before Send, so it is
		/// already in place when the reply comes.
		/// </summary>
		public void RefreshContent()
		{
			m_mainForm.StartProgress();
			_CommandButtonsState(false);
			m_dgvFiles.Rows.Clear();

			string deviceName = m_mainForm.GetCurrentDevice();

			GetDLFileListCommand cmd = new GetDLFileListCommand(deviceName);
            cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLFileListMessage);
			cmd.Send();

			// A stored non-empty folder for this device is reused. Otherwise the default is the
			// Personal folder plus the device name, for example "<Personal>\dev1", created if it
			// is missing. If creating it fails, the Personal folder itself is used. Either result
			// is remembered for the device.
			if (m_targetPathList.ContainsKey(deviceName) && (m_targetPathList[deviceName].Length > 0))
			{
				m_txtLogsLocalFolder.Text = m_targetPathList[deviceName];
			}
			else
			{
				m_txtLogsLocalFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + '\\' + deviceName;
				try
				{
					if (!Directory.Exists(m_txtLogsLocalFolder.Text))
					{
						Directory.CreateDirectory(m_txtLogsLocalFolder.Text);
					}
				}
				catch (Exception)
				{
                    m_txtLogsLocalFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}

				m_targetPathList[deviceName] = m_txtLogsLocalFolder.Text;
			}
		}
		
		/// <summary>
		/// Has the same signature as the reply handlers, so each handler can post itself back onto
		/// the UI thread.
		/// </summary>
		private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
		private void _OnGetDLFileListMessage(object sender, CommandEventArgs args)
		{
			// Off the UI thread, the call is queued with BeginInvoke and returns at once; the
			// queued call then takes the else branch.
			if (InvokeRequired)
			{
				var _delegate = new OnMessageDelegate(_OnGetDLFileListMessage);
				BeginInvoke(_delegate, new object[] { sender, args });
			}
			else // handler code
			{
				m_files = args.Operation.Message.Files;

				m_dgvFiles.Rows.Clear();

                // An empty list leaves the buttons as RefreshContent disabled them.
                if (m_files.Count > 0)
                {
                    _SetControlsState(true);
                }

                bool debugFileFound = false;
                m_openedFiles.Clear();

                foreach (XmlObject xfile in m_files)
				{
					string filename = xfile.Get("filename");
					string type = "Log";
					// Matched case-insensitively, so any casing of the debug log is labelled
					// "Debug".
					if (filename.ToLower() == "debuglog.bin")
					{
						debugFileFound = true;
						type = "Debug";
					}
					// A value of -1 leaves the size cell blank, and the date cell stays blank
					// unless both date and time differ from -1. The raw size and packet strings go
					// into the hidden columns for the download.
					double bytes = xfile.GetDouble("sizeBytes");
					string numSize = xfile.Get("sizeBytes");
                    string numPackets = xfile.Get("sizePackets");
                    int intDate = xfile.GetInt32("dateLastChange");
					int intTime = xfile.GetInt32("timeLastChange");
					bool isOpen = xfile.GetBoolean("isOpen");
					Image openImage = isOpen ? DRASAFEN.Dialogs.DLExplorer.Properties.Resources.log_locked : DRASAFEN.Dialogs.DLExplorer.Properties.Resources.log_unlocked;

					string fDate = "";
					if ((intDate != -1) && (intTime != -1))
					{
						fDate = DLFileUtils.DateTimeToLocal(intDate, intTime);
					}

					string fSize = "";
					if (bytes != -1)
					{
						fSize = DLFileUtils.BytesToShortSize(bytes);
					}

					// The values must follow the column order: open icon, name, size, type, date,
					// then the hidden NumSize and packetNum columns.
					m_dgvFiles.Rows.Add(new object[] {openImage, 
													  filename, 
													  fSize,
													  type, 
													  fDate, 
													  numSize, 
                                                      numPackets });

                    if (isOpen)
                    {
                        m_openedFiles.Add(filename); 
                    }
				}

                // Runs only after every row and m_openedFiles have been rebuilt; the handler then
                // detaches itself from the list command.
                _CheckModifyEnabled();

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs> (_OnGetDLFileListMessage);

                // When a debug log is present, the buttons stay disabled and progress keeps
                // running until _OnGetDLFileInfoMessage has filled in its size.
                if (debugFileFound)
				{
					string deviceName = m_mainForm.GetCurrentDevice();
					GetDLFileInfoCommand cmd = new GetDLFileInfoCommand(deviceName);
					cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLFileInfoMessage);
					cmd.Operation.Command.Params.AddItem("value", "debuglog.bin");
					cmd.Send();
				}
				else
				{
					_CommandButtonsState(true);
					m_mainForm.StopProgress();
				}
			}
		}

		/// <summary>
		/// After the user confirms, the target folder is created and each selected row becomes a
		/// pair of its name and its size info, read from the hidden byte and packet columns. Open
		/// files are skipped with a single warning, however many there are. The progress window
		/// opens without blocking, at the main form's position, and only if at least one file is
		/// left.
		/// </summary>
		private void _btnLogsDownload_Click(object sender, EventArgs e)
		{
			int rows = m_dgvFiles.SelectedRows.Count;
			if (rows > 0)
			{
				string title = m_mainForm.Language.GetString("MB_DownloadDLFile_Title");
				string message = m_mainForm.Language.GetString("MB_DownloadDLFile_Message");
				DialogResult res = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (res == DialogResult.No)
				{
					return;
				}
				string targetFolder = m_txtLogsLocalFolder.Text;
				Directory.CreateDirectory(targetFolder);

				RxFileList list = new RxFileList();

				bool alertUser = false;

				foreach (DataGridViewRow row in m_dgvFiles.SelectedRows)
				{
					KeyValuePair<string, RxFileSizeInfo> item = new KeyValuePair<string, RxFileSizeInfo>((string)row.Cells["name"].Value, new RxFileSizeInfo((string)row.Cells["NumSize"].Value, (string)row.Cells["packetNum"].Value));
					if (_IsFileOpen(item.Key))
					{
						if (!alertUser)
						{
							alertUser = true;
							title = m_mainForm.Language.GetString("MB_DownloadFileIsOpen_Title");
							message = m_mainForm.Language.GetString("MB_DownloadFileIsOpen_Message");
							MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						list.Add(item);
					}
				}

				if (list.Count > 0)
				{
					LogsTransferProgress progressFrm = new LogsTransferProgress(m_mainForm, targetFolder, list);
					progressFrm.Location = m_mainForm.Location;
					progressFrm.Show(m_mainForm);
				}
			}
		}

		/// <summary>
		/// Looks the name up exactly in the last reply's list and returns that file's open flag; a
		/// name not in the list counts as not open.
		/// </summary>
		private bool _IsFileOpen(string filename)
		{
			foreach (XmlObject xfile in m_files)
			{
				string name = xfile.Get("filename");
				if (name == filename)
				{
					return xfile.GetBoolean("isOpen");
				}
			}

			return false;
		}

		/// <summary>
		/// Open files are skipped with a single warning. The command is sent even if every selected
		/// file was skipped, and its reply still reloads the list, which is what re-enables the
		/// buttons.
		/// </summary>
		private void _btnLogsDelete_Click(object sender, EventArgs e)
		{
			int rows = m_dgvFiles.SelectedRows.Count;
			if (rows > 0)
			{
				string title = m_mainForm.Language.GetString("MB_DeleteDLFile_Title");
				string message = m_mainForm.Language.GetString("MB_DeleteDLFile_Message");
				DialogResult res = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(res == DialogResult.No)
				{
					return;
				}

				_CommandButtonsState(false);

				string deviceName = m_mainForm.GetCurrentDevice();
				DeleteDLFilesCommand cmd = new DeleteDLFilesCommand(deviceName);
                cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDeleteDLFilesMessage);
				
				bool alertUser = false;
				
				foreach(DataGridViewRow row in m_dgvFiles.SelectedRows)
				{
					string name = (string)row.Cells["name"].Value;
					if (_IsFileOpen(name))
					{
						if (!alertUser)
						{
							alertUser = true;
							title = m_mainForm.Language.GetString("MB_DeleteFileIsOpen_Title");
							message = m_mainForm.Language.GetString("MB_DeleteFileIsOpen_Message");
							MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						cmd.Operation.Command.Params.AddItem(name);
					}
				}
				cmd.Send();
			}
		}

		/// <summary>
		/// Works like the delete button, but over every row, so nothing has to be selected.
		/// </summary>
		private void _btnLogsDeleteAll_Click(object sender, EventArgs e)
		{
			string title = m_mainForm.Language.GetString("MB_DeleteAllDLFiles_Title");
			string message = m_mainForm.Language.GetString("MB_DeleteAllDLFiles_Message");
			DialogResult res = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(res == DialogResult.No)
			{
				return;
			}

			_CommandButtonsState(false);

			string deviceName = m_mainForm.GetCurrentDevice();
			DeleteDLFilesCommand cmd = new DeleteDLFilesCommand(deviceName);
			cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDeleteDLFilesMessage);

			bool alertUser = false;
			
			foreach(DataGridViewRow row in m_dgvFiles.Rows)
			{
				string name = (string)row.Cells["name"].Value;
				if (_IsFileOpen(name))
				{
					if (!alertUser)
					{
						alertUser = true;
						title = m_mainForm.Language.GetString("MB_DeleteFileIsOpen_Title");
						message = m_mainForm.Language.GetString("MB_DeleteFileIsOpen_Message");
						MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					cmd.Operation.Command.Params.AddItem(name);
				}
			}
			cmd.Send();
		}
		
		/// <summary>
		/// The reload started here is what re-enables the buttons after a delete.
		/// </summary>
		private void _OnDeleteDLFilesMessage(object sender, CommandEventArgs args)
		{
			if (InvokeRequired)
			{
				var _delegate = new OnMessageDelegate(_OnDeleteDLFilesMessage);
				BeginInvoke(_delegate, new object[] { sender, args });
			}
			else // handler code
			{
				RefreshContent();
				((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs> (_OnDeleteDLFilesMessage);
			}
		}

		private void _btnLogsRefresh_Click(object sender, EventArgs e)
		{
			RefreshContent();
		}

		/// <summary>
		/// Recomputes the buttons for the new selection.
		/// </summary>
		private void _dgvFiles_SelectionChanged(object sender, EventArgs e)
		{
			_CheckModifyEnabled();
		}

		/// <summary>
		/// Starts in the current folder, or on the Desktop when the box is empty. The download
		/// reads the box directly, so a chosen folder takes effect at once; the per-device memory
		/// is written only by the box's Validating handler.
		/// </summary>
		private void _btnLogFolderBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (m_txtLogsLocalFolder.Text.Length > 0)
			{
				folderBrowserDialog.SelectedPath = m_txtLogsLocalFolder.Text;
			}
			else
			{
				folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			}
			DialogResult result = folderBrowserDialog.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				m_txtLogsLocalFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void _dgvFiles_DoubleClick(object sender, EventArgs e)
		{
			_ShowFileInformation();
		}

		/// <summary>
		/// Only works with exactly one row selected. It makes that row's name cell, at index 1,
		/// current and starts editing; CellBeginEdit then either strips the extension or cancels
		/// the edit.
		/// </summary>
		private void _btnRename_Click(object sender, EventArgs e)
		{
            if (m_dgvFiles.SelectedRows.Count == 1)
			{
				m_dgvFiles.CurrentCell = m_dgvFiles.SelectedRows[0].Cells[1];
				m_dgvFiles.BeginEdit(true);
			}
		}

		/// <summary>
		/// Both names arrive without the extension, because CellBeginEdit stripped it from the
		/// cell. Renaming "LOG01.PDC" to LOG02 sends "LOG01" and "LOG02".
		/// </summary>
		private void _RenameDLFile(string oldName, string newName)
		{
            string deviceName = m_mainForm.GetCurrentDevice();

            RenameDLFileCommand cmd = new RenameDLFileCommand(deviceName);
			cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnRenameDLFileMessage);
			cmd.Operation.Command.Params.AddItem("oldName", oldName);
			cmd.Operation.Command.Params.AddItem("newName", newName);
			cmd.Send();
		}

		/// <summary>
		/// The new name appears in the grid only through the reload started here.
		/// </summary>
		private void _OnRenameDLFileMessage(object sender, CommandEventArgs args)
		{
			if (InvokeRequired)
			{
				var _delegate = new OnMessageDelegate(_OnRenameDLFileMessage);
				BeginInvoke(_delegate, new object[] { sender, args });
			}
			else // handler code
			{
				RefreshContent();
				((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs> (_OnRenameDLFileMessage);
			}
		}

		private void _btnLogsFileInfo_Click(object sender, EventArgs e)
		{
			_ShowFileInformation();
		}

		/// <summary>
		/// Does nothing unless exactly one row is selected and the device is not SPANSE-based. The
		/// name is read from m_files by row index, and the dialog is modal and disposed once it
		/// closes.
		/// </summary>
		private void _ShowFileInformation()
		{
			if (m_dgvFiles.SelectedRows.Count != 1 || m_mainForm.IsCurrentDeviceSPANSEBased())
			{
				return;
			}
			int row = m_dgvFiles.SelectedRows[0].Index;

			string name = m_files[row].Get("filename");

			DLFileInfoForm frm = new DLFileInfoForm(m_mainForm, name);
            frm.SetColorScheme(m_clrScheme);

            frm.ShowDialog(m_mainForm);			
            frm.Dispose();
		}

		/// <summary>
		/// Allows 1 to 8 characters, letters and digits only, in either case; the device name is
		/// checked without extension.
		/// </summary>
		private bool _IsFileNameValid(string fileName)
		{
            if (fileName.Length == 0 || fileName.Length > 8)
            {
                return false;
            }

			// Lower-casing lets a single a-z range cover both cases, so "Log7" passes while
			// "LOG_1" fails on the underscore.
			string name = fileName.ToLower();
			foreach (char c in name)
			{
				if (((c < 'a') || (c > 'z')) && ((c < '0') || (c > '9')))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Compares case-insensitively against the name cell of every row. Typing "log02" while
		/// "LOG02.PDC" is listed checks "log02.PDC" and finds it taken. The row being edited holds
		/// its stripped name and so never matches a full name.
		/// </summary>
		private bool _IsFileNameAlreadyTaken(string fileName)
		{
			foreach (DataGridViewRow row in m_dgvFiles.Rows)
			{
				if (row.Cells[1].Value.ToString().ToLower() == fileName.ToLower())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The checks run in order: an open file cancels without a message, an unchanged name does
		/// nothing, then name clash, invalid name, and an open target name each show a message and
		/// cancel. Only a name that passes all of them is sent.
		/// </summary>
		private void _dgvFiles_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (m_dgvFiles.IsCurrentCellInEditMode)
			{
				string oldName = Convert.ToString(m_dgvFiles.CurrentCell.Value);
				if (m_openedFiles.Contains(oldName))
				{
					m_dgvFiles.CancelEdit();
					return;
				}

                // EditedFormattedValue is the text typed so far, not yet committed to the cell.
                string newName = Convert.ToString(m_dgvFiles.CurrentCell.EditedFormattedValue);
				if (oldName != newName)
				{
					string fileName = newName + fileExtension;
					if (_IsFileNameAlreadyTaken(fileName))
					{
						string title = m_mainForm.Language.GetString("MB_FileNameAlreadyTaken_Title");
						string message = m_mainForm.Language.GetString("MB_FileNameAlreadyTaken_Message");
						MessageBox.Show(message, title);
						m_dgvFiles.CancelEdit();
						return;
					}

					if (!_IsFileNameValid(newName))
					{
						string title = m_mainForm.Language.GetString("MB_FileNameNotValid_Title");
						string message = m_mainForm.Language.GetString("MB_FileNameNotValid_Message");
						MessageBox.Show(message, title);
						m_dgvFiles.CancelEdit();
						return;
					}

					if (_IsFileOpen(fileName))
					{
						string title = m_mainForm.Language.GetString("MB_RenameFileIsOpen_Title");
						string message = m_mainForm.Language.GetString("MB_RenameFileIsOpen_Message");
						MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						m_dgvFiles.CancelEdit();
						return;
					}

					_RenameDLFile(oldName, newName);
				}
				// The edit that raised this event then ends and raises CellEndEdit, which puts back
				// the full old name. The new name appears only after the rename reply refreshes the
				// list.
			}
		}

		/// <summary>
		/// Full name of the row being edited; CellEndEdit and the Escape key write it back.
		/// </summary>
		private string m_originalFileName;
		/// <summary>
		/// Refuses to edit the debug log, any file on a SPANSE-based device and any open file.
		/// Otherwise it remembers the full name and shows the base name for editing, so "LOG01.PDC"
		/// becomes "LOG01".
		/// </summary>
		private void _dgvFiles_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			string oldfileName = m_dgvFiles.Rows[e.RowIndex].Cells[1].Value.ToString();
			if (oldfileName == "debuglog.bin" || m_mainForm.IsCurrentDeviceSPANSEBased())
			{
				e.Cancel = true;
				return;
			}
            if (m_openedFiles.Contains(oldfileName))
            {
                e.Cancel = true;
                return;
            }
			m_originalFileName = oldfileName;
			m_dgvFiles.Rows[e.RowIndex].Cells[1].Value = Path.GetFileNameWithoutExtension(oldfileName);
		}

		/// <summary>
		/// Writes the full old name back whether the edit was accepted or not.
		/// </summary>
		private void _dgvFiles_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			m_dgvFiles.Rows[e.RowIndex].Cells[1].Value = m_originalFileName;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape cancels the edit. Mono raises no CellEndEdit for a cancelled edit, so the
			// edit is ended and the full name put back here.
			if (keyData == Keys.Escape && m_dgvFiles.IsCurrentCellInEditMode)
			{
				m_dgvFiles.CancelEdit();
				m_dgvFiles.EndEdit();
				m_dgvFiles.CurrentRow.Cells[1].Value = m_originalFileName;
				// Returning true consumes the key, so the grid does not handle Escape as well.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Creates the typed folder if it is missing. If that fails, it warns the user and falls
		/// back to the Personal folder. Whichever path results is remembered for the current
		/// device; e.Cancel is never set, so focus can always leave the box.
		/// </summary>
		private void _txtLogsLocalFolder_Validating(object sender, CancelEventArgs e)
		{
			string deviceName = m_mainForm.GetCurrentDevice();
			try
			{
				if (!Directory.Exists(m_txtLogsLocalFolder.Text))
				{
					Directory.CreateDirectory(m_txtLogsLocalFolder.Text);
				}
			}
			catch (Exception)
			{
				string title = m_mainForm.Language.GetString("MB_InvalidLocalFolder_Title");
				string message = m_mainForm.Language.GetString("MB_InvalidLocalFolder_Message");
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				m_txtLogsLocalFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}

			m_targetPathList[deviceName] = m_txtLogsLocalFolder.Text;
		}
		
		/// <summary>
		/// Last step of a refresh when a debug log exists. It fills the size and hidden columns of
		/// the first row named exactly "debuglog.bin", then re-enables the buttons and stops
		/// progress.
		/// </summary>
		private void _OnGetDLFileInfoMessage(object sender, CommandEventArgs args)
		{
			if (InvokeRequired)
			{
				var _delegate = new OnMessageDelegate(_OnGetDLFileInfoMessage);
				BeginInvoke(_delegate, new object[] { sender, args });
			}
			else // handler code
			{
                XmlObject xDLFileInfo = args.Operation.Message.FileInfo;

				int bytes = xDLFileInfo.GetInt32("sizeBytes");
				string size = DLFileUtils.BytesToShortSize(bytes);

				foreach (DataGridViewRow row in m_dgvFiles.Rows)
				{
					if ("debuglog.bin" == Convert.ToString(row.Cells["name"].Value))
					{
						row.Cells["size"].Value = size;
						row.Cells["NumSize"].Value = xDLFileInfo.Get("sizeBytes");
						row.Cells["packetNum"].Value = xDLFileInfo.Get("sizePackets");
						break;
					}
				}

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs> (_OnGetDLFileInfoMessage);

                _CommandButtonsState(true);
				m_mainForm.StopProgress();
			}
		}

        /// <summary>
        /// Does nothing on SPANK devices. Other non-SPANSE devices are refused while the main form
        /// reports a CF card write; otherwise, after a confirmation, they get a CF format command,
        /// and SPANSE devices get an SD format command. The buttons stay disabled until the reply
        /// arrives.
        /// </summary>
        private void _btnSDCardFormat_Click(object sender, EventArgs e)
        {
            if (m_mainForm.IsCurrentDeviceSPANK())
            {
                return;
            }

            if (m_mainForm.IsWritingToCFCard() && !m_mainForm.IsCurrentDeviceSPANSE())
            {
                MessageBox.Show(m_mainForm.Language.GetString("MB_CFCardFormatWriteBusy_Message"),
                                m_mainForm.Language.GetString("MB_CFCardFormatWriteBusy_Title"),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (!m_mainForm.IsCurrentDeviceSPANSE())
                {
                    if (MessageBox.Show(m_mainForm.Language.GetString("_lblCFCardFormatBlurb"),
                                        m_mainForm.Language.GetString("MB_CFCardFormat_Title"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        _CommandButtonsState(false);

                        string deviceName = m_mainForm.GetCurrentDevice();
                        DoCFCardFormatCommand cmd = new DoCFCardFormatCommand(deviceName);
                        cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDoCFCardFormatMessage);
                        cmd.Send();
                    }
                }
                else
                {
                    if (MessageBox.Show(m_mainForm.Language.GetString("_lblCFCardFormatBlurbSD"),
                                        m_mainForm.Language.GetString("MB_SDCardFormat_Title"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        _CommandButtonsState(false);

                        string deviceName = m_mainForm.GetCurrentDevice();
                        DoSDCardFormatCommand cmd = new DoSDCardFormatCommand(deviceName);
                        cmd.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDoSDCardFormatMessage);
                        cmd.Send();
                    }
                }
            }
        }

        /// <summary>
        /// Re-enabling the buttons is brief, because the reload started right after it disables
        /// them again until its list reply arrives.
        /// </summary>
        private void _OnDoSDCardFormatMessage(object sender, CommandEventArgs args)
        {
            if (InvokeRequired)
            {
                var _delegate = new OnMessageDelegate(_OnDoSDCardFormatMessage);
                BeginInvoke(_delegate, new object[] { sender, args });
            }
            else // handler code
            {
                MessageBox.Show(m_mainForm.Language.GetString("MB_CFCardFormatDone_Message"),
                                m_mainForm.Language.GetString("MB_SDCardFormatDone_Title"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs> (_OnDoSDCardFormatMessage);

                _CommandButtonsState(true);
                RefreshContent();
            }
        }

        /// <summary>
        /// True only for a SPANSE device on which the last list reply marked at least one file
        /// open; false for every other device kind.
        /// </summary>
        public bool IsLoggingInProcess()
        {
			if (m_mainForm.IsCurrentDeviceSPANK())
			{
				return false;
			}

            if (m_mainForm.IsCurrentDeviceSPANSE())
            {
                return (m_openedFiles.Count > 0);
            }

            return false;
        }

        /// <summary>
        /// Handled the same way as the SD format reply, apart from the title of the message.
        /// </summary>
        private void _OnDoCFCardFormatMessage(object sender, CommandEventArgs args)
        {
            if (InvokeRequired)
            {
                var _delegate = new OnMessageDelegate(_OnDoCFCardFormatMessage);
                BeginInvoke(_delegate, new object[] { sender, args });
            }
            else // handler code
            {
                MessageBox.Show(m_mainForm.Language.GetString("MB_CFCardFormatDone_Message"),
                                m_mainForm.Language.GetString("MB_CFCardFormatDone_Title"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs> (_OnDoCFCardFormatMessage);

                _CommandButtonsState(true);
                RefreshContent();
            }
        }

        /// <summary>
        /// Stores the scheme for later file details dialogs, then recolors all eight buttons, the
        /// heading strip and the labels; the chained assignments give every button the same colors.
        /// </summary>
        public void SetColorScheme(ColorScheme clrScheme)
        {
            m_clrScheme = clrScheme;

            m_btnLogsDelete.BackColor =
            m_btnLogsDeleteAll.BackColor =
            m_btnLogsRename.BackColor =
            m_btnLogsFileInfo.BackColor =
            m_btnLogsDownload.BackColor =
            m_btnLogFolderBrowse.BackColor =
            m_btnSDCardFormat.BackColor =
            m_btnLogsRefresh.BackColor = clrScheme.clrBtnBkColor;

            m_btnLogsDelete.ForeColor =
            m_btnLogsDeleteAll.ForeColor =
            m_btnLogsRename.ForeColor =
            m_btnLogsFileInfo.ForeColor =
            m_btnLogsDownload.ForeColor =
            m_btnLogFolderBrowse.ForeColor =
            m_btnSDCardFormat.ForeColor =
            m_btnLogsRefresh.ForeColor = clrScheme.clrBtnTextColor;

            lblPortSettings.BackColor =
            pictureBox1.BackColor = clrScheme.clrHeadingBkColor;

            m_lblLocalFolder.ForeColor = clrScheme.clrLblTextColor;
            lblPortSettings.ForeColor = clrScheme.clrMainFontColor;

        }
    }
}
