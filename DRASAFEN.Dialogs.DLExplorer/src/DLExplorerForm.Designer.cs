using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ini;

using DRASAFEN.Schemas;

using Microsoft.Win32;

namespace DRASAFEN.Dialogs.DLExplorer
{
    partial class DLExplorerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The registry keys opened in the constructor are not released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLExplorerForm));
			this._btnDevicesRefresh = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._lstDevices = new DRASAFEN.Dialogs.DLExplorer.DeviceListControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabCtrlWelterexExplorer = new System.Windows.Forms.TabControl();
			this.tabPgPortSetting = new System.Windows.Forms.TabPage();
			this.panelPS = new System.Windows.Forms.Panel();
			this.tabPgReceiverStatus = new System.Windows.Forms.TabPage();
			this.panelRS = new System.Windows.Forms.Panel();
			this.tabPgLogsTransfer = new System.Windows.Forms.TabPage();
			this.panelLT = new System.Windows.Forms.Panel();
			this.tabPgGroupManagement = new System.Windows.Forms.TabPage();
			this.panelGM = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabCtrlWelterexExplorer.SuspendLayout();
			this.tabPgPortSetting.SuspendLayout();
			this.tabPgReceiverStatus.SuspendLayout();
			this.tabPgLogsTransfer.SuspendLayout();
			this.tabPgGroupManagement.SuspendLayout();
			this.SuspendLayout();
			// 
			// _btnDevicesRefresh
			// 
			this._btnDevicesRefresh.BackColor = System.Drawing.Color.White;
			this._btnDevicesRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this._btnDevicesRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnDevicesRefresh.ForeColor = System.Drawing.Color.White;
			this._btnDevicesRefresh.Image = ((System.Drawing.Image)(resources.GetObject("_btnDevicesRefresh.Image")));
			this._btnDevicesRefresh.Location = new System.Drawing.Point(12, 12);
			this._btnDevicesRefresh.Name = "_btnDevicesRefresh";
			this._btnDevicesRefresh.Size = new System.Drawing.Size(26, 23);
			this._btnDevicesRefresh.TabIndex = 42;
			this._btnDevicesRefresh.Text = " ";
			this._btnDevicesRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnDevicesRefresh.UseVisualStyleBackColor = false;
			this._btnDevicesRefresh.Click += new System.EventHandler(this._btnDevicesRefresh_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.White;
			this.groupBox1.Controls.Add(this._lstDevices);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(14, 39);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(144, 333);
			this.groupBox1.TabIndex = 43;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Devices";
			// 
			// _lstDevices
			// 
			this._lstDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
			this._lstDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._lstDevices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this._lstDevices.ForeColor = System.Drawing.Color.White;
			this._lstDevices.FormattingEnabled = true;
			this._lstDevices.ItemHeight = 95;
			this._lstDevices.Location = new System.Drawing.Point(0, 18);
			this._lstDevices.Name = "_lstDevices";
			this._lstDevices.Size = new System.Drawing.Size(142, 312);
			this._lstDevices.TabIndex = 0;
			this._lstDevices.SelectedIndexChanged += new System.EventHandler(this._lstDevices_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox1.Location = new System.Drawing.Point(4, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(780, 375);
			this.pictureBox1.TabIndex = 44;
			this.pictureBox1.TabStop = false;
			// 
			// tabCtrlWelterexExplorer
			// 
			this.tabCtrlWelterexExplorer.Controls.Add(this.tabPgPortSetting);
			this.tabCtrlWelterexExplorer.Controls.Add(this.tabPgReceiverStatus);
			this.tabCtrlWelterexExplorer.Controls.Add(this.tabPgLogsTransfer);
			this.tabCtrlWelterexExplorer.Controls.Add(this.tabPgGroupManagement);
			this.tabCtrlWelterexExplorer.ItemSize = new System.Drawing.Size(121, 20);
			this.tabCtrlWelterexExplorer.Location = new System.Drawing.Point(166, 42);
			this.tabCtrlWelterexExplorer.Name = "tabCtrlWelterexExplorer";
			this.tabCtrlWelterexExplorer.SelectedIndex = 0;
			this.tabCtrlWelterexExplorer.Size = new System.Drawing.Size(610, 330);
			this.tabCtrlWelterexExplorer.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabCtrlWelterexExplorer.TabIndex = 45;
			this.tabCtrlWelterexExplorer.SelectedIndexChanged += new System.EventHandler(this.tabCtrlWelterexExplorer_SelectedIndexChanged);
			// 
			// tabPgPortSetting
			// 
			this.tabPgPortSetting.Controls.Add(this.panelPS);
			this.tabPgPortSetting.Location = new System.Drawing.Point(4, 24);
			this.tabPgPortSetting.Name = "tabPgPortSetting";
			this.tabPgPortSetting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPgPortSetting.Size = new System.Drawing.Size(602, 302);
			this.tabPgPortSetting.TabIndex = 0;
			this.tabPgPortSetting.Text = "Port Setting";
			this.tabPgPortSetting.UseVisualStyleBackColor = true;
			// 
			// panelPS
			// 
			this.panelPS.BackColor = System.Drawing.Color.Transparent;
			this.panelPS.Location = new System.Drawing.Point(0, 0);
			this.panelPS.Name = "panelPS";
			this.panelPS.Size = new System.Drawing.Size(600, 302);
			this.panelPS.TabIndex = 5;
			// 
			// tabPgReceiverStatus
			// 
			this.tabPgReceiverStatus.Controls.Add(this.panelRS);
			this.tabPgReceiverStatus.Location = new System.Drawing.Point(4, 24);
			this.tabPgReceiverStatus.Name = "tabPgReceiverStatus";
			this.tabPgReceiverStatus.Padding = new System.Windows.Forms.Padding(3);
			this.tabPgReceiverStatus.Size = new System.Drawing.Size(602, 302);
			this.tabPgReceiverStatus.TabIndex = 1;
			this.tabPgReceiverStatus.Text = "Receiver Status";
			this.tabPgReceiverStatus.UseVisualStyleBackColor = true;
			// 
			// panelRS
			// 
			this.panelRS.BackColor = System.Drawing.Color.Transparent;
			this.panelRS.Location = new System.Drawing.Point(0, 0);
			this.panelRS.Name = "panelRS";
			this.panelRS.Size = new System.Drawing.Size(600, 302);
			this.panelRS.TabIndex = 5;
			// 
			// tabPgLogsTransfer
			// 
			this.tabPgLogsTransfer.Controls.Add(this.panelLT);
			this.tabPgLogsTransfer.Location = new System.Drawing.Point(4, 24);
			this.tabPgLogsTransfer.Name = "tabPgLogsTransfer";
			this.tabPgLogsTransfer.Padding = new System.Windows.Forms.Padding(3);
			this.tabPgLogsTransfer.Size = new System.Drawing.Size(602, 302);
			this.tabPgLogsTransfer.TabIndex = 2;
			this.tabPgLogsTransfer.Text = "Logs Transfer";
			this.tabPgLogsTransfer.UseVisualStyleBackColor = true;
			// 
			// panelLT
			// 
			this.panelLT.BackColor = System.Drawing.Color.Transparent;
			this.panelLT.Location = new System.Drawing.Point(0, 0);
			this.panelLT.Name = "panelLT";
			this.panelLT.Size = new System.Drawing.Size(600, 302);
			this.panelLT.TabIndex = 5;
			// 
			// tabPgGroupManagement
			// 
			this.tabPgGroupManagement.Controls.Add(this.panelGM);
			this.tabPgGroupManagement.Location = new System.Drawing.Point(4, 24);
			this.tabPgGroupManagement.Name = "tabPgGroupManagement";
			this.tabPgGroupManagement.Padding = new System.Windows.Forms.Padding(3);
			this.tabPgGroupManagement.Size = new System.Drawing.Size(602, 302);
			this.tabPgGroupManagement.TabIndex = 3;
			this.tabPgGroupManagement.Text = "Group Management";
			this.tabPgGroupManagement.UseVisualStyleBackColor = true;
			// 
			// panelGM
			// 
			this.panelGM.BackColor = System.Drawing.Color.Transparent;
			this.panelGM.Location = new System.Drawing.Point(0, 0);
			this.panelGM.Name = "panelGM";
			this.panelGM.Size = new System.Drawing.Size(600, 302);
			this.panelGM.TabIndex = 5;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gray;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(708, 385);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.TabIndex = 49;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// DLExplorerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(788, 414);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.tabCtrlWelterexExplorer);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._btnDevicesRefresh);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLExplorerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "WelteRex Explorer";
			this.Load += new System.EventHandler(this._DLExplorerForm_Load);
			this.VisibleChanged += new System.EventHandler(this.DLExplorerForm_VisibleChanged);
			this.Move += new System.EventHandler(this.DLExplorerForm_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._DLExplorerForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DLExplorerForm_KeyDown);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabCtrlWelterexExplorer.ResumeLayout(false);
			this.tabPgPortSetting.ResumeLayout(false);
			this.tabPgReceiverStatus.ResumeLayout(false);
			this.tabPgLogsTransfer.ResumeLayout(false);
			this.tabPgGroupManagement.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
        private Button _btnDevicesRefresh;

        /// <summary>
        /// The values must match the order in which the tab pages are added to
        /// tabCtrlWelterexExplorer, because SelectTab and the tab switch cast between the two.
        /// </summary>
        private enum TabName
        {
            PortSetting ,
            ReceiverStatus ,
            LogsTransfer ,
            GroupManagement
		}

        private DeviceListControl _lstDevices;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private TabControl tabCtrlWelterexExplorer;
        private TabPage tabPgPortSetting;
        private TabPage tabPgReceiverStatus;
        private TabPage tabPgLogsTransfer;
        private TabPage tabPgGroupManagement;
        private Panel panelPS;
        private Panel panelLT;
		private Panel panelGM;
        private Panel panelRS;
        private Button btnClose;

        //------------------------------------------------------------------------
        // Vars
        private XmlInfo _devices = null;
        private PortsSettingsControl _portsSettingsPart = null;
		private CFCardControl _cfCardPart = null;
	    private FlightRecorderControl _flightRecorderPart = null;
		private GroupsControl _groupsPart = null;
		private LogsControl _logsPart = null;

        /// <summary>
        /// Stays false until Load, and is cleared again on closing.
        /// </summary>
        bool _bRefreshRequired = false;
        private NCMessageFilter ncMsgFilter = new NCMessageFilter();
        private NCMessageFilter msgFliter = new NCMessageFilter();

		SpinningProgressForm _progress;
		int iCountSpinning = 0;
        private bool _isAdvancedMode = false;

		private bool _IsCurrentDeviceSPANSE = false;
		/// <summary>
		/// Starts at -1 so the first tab change never matches it.
		/// </summary>
		private int _LastSelectedTabIndex = -1;
		/// <summary>
		/// This is the current-user hive, which the constructor opens the key chain from.
		/// </summary>
		private RegistryKey _hkcu = Registry.CurrentUser;
		private RegistryKey _hkSoftware;
		private RegistryKey _hkWelterex;
        private RegistryKey _hkDRASAFEN;
		
        private IniFile _ini;
		private ColorScheme _clrScheme = new ColorScheme();
    }
}
