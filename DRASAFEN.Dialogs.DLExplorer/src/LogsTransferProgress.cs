/*
 * Shows the progress of downloading a queue of log files from the current device into a local
 * folder. On load it puts a progress bar over a hidden placeholder panel and sends a download
 * command for the head of the queue. Each reply updates the bar and labels, and a final reply
 * sends the next file's command until the queue is empty, then closes the form. Files already
 * present locally prompt for overwrite. Cancel sets a flag shared with the reply handler, closes
 * the form and sends a cancel command whose reply only detaches its handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using DRASAFEN.Common;
using DRASAFEN.Schemas;
using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
	public class LogsTransferProgress : System.Windows.Forms.Form
	{
		/// <summary>
		/// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _panelProgressBar;
		private System.Windows.Forms.Label _lblTransferProgress;
		private System.Windows.Forms.Label _lblTransferFrom;
		private System.Windows.Forms.Label _lblTransferTo;
		private System.Windows.Forms.Label _lblTransferFile;
		private System.Windows.Forms.Label _txtFrom;
		private System.Windows.Forms.Label _txtTo;
		private System.Windows.Forms.Label _txtFile;
		private System.Windows.Forms.Label _txtPercent;
		private System.Windows.Forms.Button _btnCancelDownload;
		#region Dispose
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._panelProgressBar = new System.Windows.Forms.Panel();
			this._lblTransferProgress = new System.Windows.Forms.Label();
			this._lblTransferFrom = new System.Windows.Forms.Label();
			this._lblTransferTo = new System.Windows.Forms.Label();
			this._lblTransferFile = new System.Windows.Forms.Label();
			this._txtFrom = new System.Windows.Forms.Label();
			this._txtTo = new System.Windows.Forms.Label();
			this._txtFile = new System.Windows.Forms.Label();
			this._txtPercent = new System.Windows.Forms.Label();
			this._btnCancelDownload = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _panelProgressBar
			// 
			this._panelProgressBar.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._panelProgressBar.Location = new System.Drawing.Point(179, 227);
			this._panelProgressBar.Name = "_panelProgressBar";
			this._panelProgressBar.Size = new System.Drawing.Size(414, 22);
			this._panelProgressBar.TabIndex = 62;
			this._panelProgressBar.Visible = false;
			// 
			// _lblTransferProgress
			// 
			this._lblTransferProgress.BackColor = System.Drawing.Color.Transparent;
			this._lblTransferProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblTransferProgress.ForeColor = System.Drawing.Color.LightGray;
			this._lblTransferProgress.Location = new System.Drawing.Point(178, 137);
			this._lblTransferProgress.Name = "_lblTransferProgress";
			this._lblTransferProgress.Size = new System.Drawing.Size(414, 16);
			this._lblTransferProgress.TabIndex = 63;
			this._lblTransferProgress.Text = "Progress...";
			this._lblTransferProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// _lblTransferFrom
			// 
			this._lblTransferFrom.BackColor = System.Drawing.Color.Transparent;
			this._lblTransferFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblTransferFrom.ForeColor = System.Drawing.Color.White;
			this._lblTransferFrom.Location = new System.Drawing.Point(181, 163);
			this._lblTransferFrom.Name = "_lblTransferFrom";
			this._lblTransferFrom.Size = new System.Drawing.Size(64, 13);
			this._lblTransferFrom.TabIndex = 64;
			this._lblTransferFrom.Text = "From:";
			this._lblTransferFrom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _lblTransferTo
			// 
			this._lblTransferTo.BackColor = System.Drawing.Color.Transparent;
			this._lblTransferTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblTransferTo.ForeColor = System.Drawing.Color.White;
			this._lblTransferTo.Location = new System.Drawing.Point(181, 183);
			this._lblTransferTo.Name = "_lblTransferTo";
			this._lblTransferTo.Size = new System.Drawing.Size(64, 13);
			this._lblTransferTo.TabIndex = 65;
			this._lblTransferTo.Text = "To:";
			this._lblTransferTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _lblTransferFile
			// 
			this._lblTransferFile.BackColor = System.Drawing.Color.Transparent;
			this._lblTransferFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblTransferFile.ForeColor = System.Drawing.Color.White;
			this._lblTransferFile.Location = new System.Drawing.Point(181, 204);
			this._lblTransferFile.Name = "_lblTransferFile";
			this._lblTransferFile.Size = new System.Drawing.Size(64, 13);
			this._lblTransferFile.TabIndex = 66;
			this._lblTransferFile.Text = "File:";
			this._lblTransferFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _txtFrom
			// 
			this._txtFrom.AutoEllipsis = true;
			this._txtFrom.BackColor = System.Drawing.Color.Transparent;
			this._txtFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._txtFrom.ForeColor = System.Drawing.Color.White;
			this._txtFrom.Location = new System.Drawing.Point(251, 163);
			this._txtFrom.Name = "_txtFrom";
			this._txtFrom.Size = new System.Drawing.Size(341, 13);
			this._txtFrom.TabIndex = 67;
			// 
			// _txtTo
			// 
			this._txtTo.AutoEllipsis = true;
			this._txtTo.BackColor = System.Drawing.Color.Transparent;
			this._txtTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._txtTo.ForeColor = System.Drawing.Color.White;
			this._txtTo.Location = new System.Drawing.Point(251, 183);
			this._txtTo.Name = "_txtTo";
			this._txtTo.Size = new System.Drawing.Size(341, 13);
			this._txtTo.TabIndex = 68;
			// 
			// _txtFile
			// 
			this._txtFile.AutoEllipsis = true;
			this._txtFile.BackColor = System.Drawing.Color.Transparent;
			this._txtFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._txtFile.ForeColor = System.Drawing.Color.White;
			this._txtFile.Location = new System.Drawing.Point(251, 204);
			this._txtFile.Name = "_txtFile";
			this._txtFile.Size = new System.Drawing.Size(341, 13);
			this._txtFile.TabIndex = 69;
			// 
			// _txtPercent
			// 
			this._txtPercent.BackColor = System.Drawing.Color.Transparent;
			this._txtPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._txtPercent.ForeColor = System.Drawing.Color.White;
			this._txtPercent.Location = new System.Drawing.Point(330, 252);
			this._txtPercent.Name = "_txtPercent";
			this._txtPercent.Size = new System.Drawing.Size(101, 22);
			this._txtPercent.TabIndex = 70;
			this._txtPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// _btnCancelDownload
			// 
			this._btnCancelDownload.BackColor = System.Drawing.Color.Gray;
			this._btnCancelDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnCancelDownload.ForeColor = System.Drawing.Color.White;
			this._btnCancelDownload.Location = new System.Drawing.Point(550, 277);
			this._btnCancelDownload.Name = "_btnCancelDownload";
			this._btnCancelDownload.Size = new System.Drawing.Size(75, 23);
			this._btnCancelDownload.TabIndex = 71;
			this._btnCancelDownload.Text = "Cancel";
			this._btnCancelDownload.UseVisualStyleBackColor = false;
			this._btnCancelDownload.Click += new System.EventHandler(this._btnCancelDownload_Click);
			// 
			// LogsTransferProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(794, 446);
			this.Controls.Add(this._btnCancelDownload);
			this.Controls.Add(this._txtPercent);
			this.Controls.Add(this._txtFile);
			this.Controls.Add(this._txtTo);
			this.Controls.Add(this._txtFrom);
			this.Controls.Add(this._lblTransferFile);
			this.Controls.Add(this._lblTransferTo);
			this.Controls.Add(this._lblTransferFrom);
			this.Controls.Add(this._lblTransferProgress);
			this.Controls.Add(this._panelProgressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LogsTransferProgress";
			this.Opacity = 0.9;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.LogsTransferProgress_Load);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Supplies localised strings and the current device name, read on each reply rather than
		/// once.
		/// </summary>
		private DLExplorerForm _mainForm;
		private ColorProgressBar _progressBar;
		/// <summary>
		/// Files still to download, keyed by file name with a value carrying size and packetNum;
		/// each head is removed when its command is sent or when its overwrite is declined.
		/// </summary>
		private RxFileList _files;
		private string _location = "";
		/// <summary>
		/// Holds the Id of the most recently sent download command.
		/// </summary>
		private string _cmdId = "";
		/// <summary>
		/// Set only by the cancel button; once true, download replies close the form instead of
		/// updating it.
		/// </summary>
		private bool _cancelled = false;

		/// <summary>
		/// Only localises the labels; no transfer starts until Load, so the file list is first read
		/// after the form is shown.
		/// </summary>
		public LogsTransferProgress(DLExplorerForm mainForm,
			string location, RxFileList files)
		{
			InitializeComponent();

			_mainForm = mainForm;
			_files = files;
			_location = location;
			UpdateUI();
		}
		public void UpdateUI()
		{
			// Lookup keys are the control names, so renaming a control changes which text it gets.
			_lblTransferProgress.Text = _mainForm.Language.GetString(
				_lblTransferProgress.Name);
			_lblTransferFrom.Text = _mainForm.Language.GetString(
				_lblTransferFrom.Name);
			_lblTransferTo.Text = _mainForm.Language.GetString(
				_lblTransferTo.Name);
			_lblTransferFile.Text = _mainForm.Language.GetString(
				_lblTransferFile.Name);
			_btnCancelDownload.Text = _mainForm.Language.GetString(
				_btnCancelDownload.Name);
		}
		/// <summary>
		/// The 0 to 100 range matches the percent values read from device replies.
		/// </summary>
		private void _InitializeProgressBar()
		{
			_progressBar = new ColorProgressBar();
			_progressBar.Minimum = 0;
			_progressBar.Maximum = 100;
			_progressBar.Value = 0; 
			_progressBar.Step = 1;
			// The hidden panel is only a layout placeholder. The bar takes its place and size.
			_progressBar.Location = _panelProgressBar.Location;
			_progressBar.Size = _panelProgressBar.Size;
			_progressBar.BarColor = Color.Gray;
			_progressBar.BorderColor = Color.Gray;
			_progressBar.FillStyle = ColorProgressBar.FillStyles.Solid;

			this.Controls.Add(_progressBar);
		}
		private void LogsTransferProgress_Load(object sender, System.EventArgs e)
		{
			// The bar must exist before the first command is sent, because the reply handler reads
			// _progressBar.InvokeRequired.
			_InitializeProgressBar();
			_GetNextFile();
		}
		/// <summary>
		/// Takes the head of the queue. With an empty list it returns without sending or closing. A
		/// declined overwrite drops the file and recurses to the next one. The window closes only
		/// when nothing is left.
		/// </summary>
		private void _GetNextFile()
		{
			if(_files.Count < 1) {
				return;
			}
			if (_FileOKToDownload())
			{
				// The device name is read at send time, so each file's command goes to whichever
				// device is current then.
				string deviceName = _mainForm.GetCurrentDevice();
				DownloadDLFilesCommand cmd = new DownloadDLFilesCommand(deviceName);
				_cmdId = cmd.Id;
				cmd.RaiseCommandEvent += 
					  new EventHandler<CommandEventArgs>(
					  _OnDownloadDLFilesMessage);
				// The command carries the destination folder plus the head file's name, size and
				// packetNum.
				cmd.Operation.Command.Params.AddItem("folder", _location);
				if (_files.Count > 0)
				{
					cmd.Operation.Command.Params.AddItem("file", 
						_files[0].Key);
					cmd.Operation.Command.Params.AddItem("size", 
						_files[0].Value.size);
					cmd.Operation.Command.Params.AddItem("packetNum",
						_files[0].Value.packetNum);
					// The head is removed before Send, so on "ok" the handler's Count check sees
					// only the files still waiting.
					_files.RemoveAt(0);
				}
				cmd.Send();
				return;
			}
			_files.RemoveAt(0);
			if(_files.Count > 0) {
				_GetNextFile();
				return;
			}
			// Reached only when the last remaining file was declined; for example, one file that
			// already exists and a No answer leaves Count at 0 and closes the form.
			Close();
		}
		/// <summary>
		/// Requires a non-empty queue, since it reads _files[0]. Yes overwrites the existing file
		/// and No skips it.
		/// </summary>
		private bool _FileOKToDownload()
		{
			// For location "C:\Logs" and key "a.log" this gives "C:\Logs\a.log".
			string path = _location + '\\' + _files[0].Key;

			if (File.Exists(path)) {
				string title = _mainForm.Language.GetString(
					"MB_DownloadFileExists_Title");
				string msg = _mainForm.Language.GetString(
					"MB_DownloadFileExists_Message");
				DialogResult dlRslt = MessageBox.Show(msg, 
					title, MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question);
				if (dlRslt == DialogResult.Yes)
					return true;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Matches both reply handlers, so BeginInvoke can re-post either one with its original
		/// sender and args.
		/// </summary>
		private delegate void OnMessageDelegate(object sender,
			CommandEventArgs args);
		private void _OnDownloadDLFilesMessage(object sender,
			CommandEventArgs args)
		{
			// Replies may arrive off the UI thread. They are re-posted to the form's thread before
			// any control is touched; once the form is closed there is no handle to post to, and a
			// late reply is handled where it arrives.
			if (_progressBar.InvokeRequired && IsHandleCreated) 
			{
				OnMessageDelegate d = new OnMessageDelegate(
					_OnDownloadDLFilesMessage);
				BeginInvoke(d, new object[] { sender, args });
				return;
			}
			// After cancel, late replies only detach this handler and close, rather than updating
			// controls.
			if (_cancelled)
			{
				((OutboundCommand) sender).RaiseCommandEvent -= 
						new EventHandler<CommandEventArgs>(
						_OnDownloadDLFilesMessage);

				this.Close();
				return;
			}
			// A reply without an "item" or "percent" param leaves "" and 0. If a name repeats, the
			// last occurrence wins.
			string status = args.Operation.Message.Get("status");
			string item = "";
			decimal percent = 0;
			foreach(XmlObject param in args.Operation.Message.Params) 
			{
				if(param.Get("name") == "item") {
					item = param.Get("value");
					continue;
				}
				if(param.Get("name") == "percent") {
					percent = param.GetDecimal("value");
					continue;
				}
			}
			// Compared in lower case, so "OK" and "InProgress" also match.
			if(status.ToLower() == "inprogress" || status.ToLower() == "ok") {
				// The bar runs 0 to 100. Convert.ToInt32 rounds halves to even, so 42.5 shows 42
				// and 43.5 shows 44.
				_progressBar.Value = Convert.ToInt32(percent);
				_txtFrom.Text = _mainForm.GetCurrentDevice();
				_txtTo.Text = _location;
				_txtFile.Text = item;
				// Uses the decimal's own formatting, so 42.5 shows "42.5 %" while the bar shows
				// 42.
				_txtPercent.Text = percent + " %";
				_progressBar.Refresh();
			}
			// "ok", or any status but "inprogress" (an error), ends this file: detaching leaves only
			// the next file's command raising this handler.
			if(status.ToLower() != "inprogress") {
				((OutboundCommand) sender).RaiseCommandEvent -= 
					new EventHandler<CommandEventArgs>(
					_OnDownloadDLFilesMessage);

				// The queue is checked after detaching; when it is empty, the last file's final
				// reply closes the form.
				if(_files.Count > 0) {
					_GetNextFile();
					return;
				}
				Close();
				return;
			}
		}
		
		/// <summary>
		/// Answering No leaves the transfer and the form untouched.
		/// </summary>
		private void _btnCancelDownload_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(_mainForm.Language.GetString(
				"LT_CancelDownload_Msg"), 
				_mainForm.Language.GetString("LT_CancelDownload_Title"), 
				MessageBoxButtons.YesNo) == DialogResult.No) {
					return;
			}
			// The flag is set before the cancel command goes out, so download replies still queued
			// see it.
			_cancelled = true;
			Close();
			// The cancel command goes out after the form is closed; its reply handler touches no
			// controls, so the closed form is not a problem.
			string deviceName = _mainForm.GetCurrentDevice();
			CancelCommand cmd = new CancelCommand(deviceName);
			cmd.RaiseCommandEvent += 
				new EventHandler<CommandEventArgs>(_OnCancelMessage);
			cmd.Send();
		}
		private void _OnCancelMessage(object sender,
				CommandEventArgs args)
		{
			// Uses the same re-posting to the form's thread as the download handler, and handles
			// the reply where it arrives once the form has no handle.
			if (_progressBar.InvokeRequired && IsHandleCreated) 
			{
				OnMessageDelegate d = new OnMessageDelegate(
					_OnCancelMessage);
				BeginInvoke(d, new object[] { sender, args });
				return;
			}
			((OutboundCommand) sender).RaiseCommandEvent -= 
				new EventHandler<CommandEventArgs>(_OnCancelMessage);
			return;
		}
	}
}
