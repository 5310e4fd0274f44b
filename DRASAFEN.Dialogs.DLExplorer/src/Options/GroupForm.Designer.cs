namespace DRASAFEN.Dialogs.Options
{
    partial class GroupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this._lblGroupName = new System.Windows.Forms.Label();
            this._txtGroupName = new System.Windows.Forms.TextBox();
            this._dgvLogs = new System.Windows.Forms.DataGridView();
            this._colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colTrigger = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._colPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colPort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._btnGroupOK = new System.Windows.Forms.Button();
            this._btnGroupCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dgvLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblGroupName
            // 
            this._lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this._lblGroupName.Location = new System.Drawing.Point(12, 15);
            this._lblGroupName.Name = "_lblGroupName";
            this._lblGroupName.Size = new System.Drawing.Size(80, 16);
            this._lblGroupName.TabIndex = 0;
            this._lblGroupName.Text = "Group Name:";
            // 
            // _txtGroupName
            // 
            this._txtGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtGroupName.Location = new System.Drawing.Point(98, 12);
            this._txtGroupName.Name = "_txtGroupName";
            this._txtGroupName.Size = new System.Drawing.Size(121, 20);
            this._txtGroupName.TabIndex = 1;
            // 
            // _dgvLogs
            // 
            this._dgvLogs.AllowUserToAddRows = false;
            this._dgvLogs.AllowUserToDeleteRows = false;
            this._dgvLogs.AllowUserToResizeRows = false;
            this._dgvLogs.BackgroundColor = System.Drawing.Color.White;
            this._dgvLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colTrigger,
            this._colPeriod,
            this._colPort});
            this._dgvLogs.Location = new System.Drawing.Point(12, 42);
            this._dgvLogs.Name = "_dgvLogs";
            this._dgvLogs.RowHeadersVisible = false;
            this._dgvLogs.Size = new System.Drawing.Size(436, 210);
            this._dgvLogs.TabIndex = 2;
            // 
            // _colName
            // 
            this._colName.HeaderText = "Log";
            this._colName.Name = "_colName";
            this._colName.Width = 130;
            // 
            // _colTrigger
            // 
            this._colTrigger.HeaderText = "Trigger";
            this._colTrigger.Items.AddRange(new object[] {
            "ONTIME",
            "ONCHANGED",
            "ONNEW"});
            this._colTrigger.Name = "_colTrigger";
            this._colTrigger.Width = 100;
            // 
            // _colPeriod
            // 
            this._colPeriod.HeaderText = "Period (s)";
            this._colPeriod.Name = "_colPeriod";
            this._colPeriod.Width = 80;
            // 
            // _colPort
            // 
            this._colPort.HeaderText = "Port";
            this._colPort.Items.AddRange(new object[] {
            "THISPORT",
            "FILE",
            "NO_PORTS",
            "COM1",
            "COM2",
            "COM3",
            "AUX",
            "USB1",
            "USB2",
            "USB3"});
            this._colPort.Name = "_colPort";
            this._colPort.Width = 100;
            // 
            // _btnGroupOK
            // 
            this._btnGroupOK.BackColor = System.Drawing.Color.Gray;
            this._btnGroupOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupOK.ForeColor = System.Drawing.Color.White;
            this._btnGroupOK.Location = new System.Drawing.Point(292, 263);
            this._btnGroupOK.Name = "_btnGroupOK";
            this._btnGroupOK.Size = new System.Drawing.Size(75, 23);
            this._btnGroupOK.TabIndex = 3;
            this._btnGroupOK.Text = "OK";
            this._btnGroupOK.UseVisualStyleBackColor = false;
            this._btnGroupOK.Click += new System.EventHandler(this._btnGroupOK_Click);
            // 
            // _btnGroupCancel
            // 
            this._btnGroupCancel.BackColor = System.Drawing.Color.Gray;
            this._btnGroupCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnGroupCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupCancel.ForeColor = System.Drawing.Color.White;
            this._btnGroupCancel.Location = new System.Drawing.Point(373, 263);
            this._btnGroupCancel.Name = "_btnGroupCancel";
            this._btnGroupCancel.Size = new System.Drawing.Size(75, 23);
            this._btnGroupCancel.TabIndex = 4;
            this._btnGroupCancel.Text = "Cancel";
            this._btnGroupCancel.UseVisualStyleBackColor = false;
            // 
            // GroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this._btnGroupCancel;
            this.ClientSize = new System.Drawing.Size(460, 298);
            this.Controls.Add(this._lblGroupName);
            this.Controls.Add(this._txtGroupName);
            this.Controls.Add(this._dgvLogs);
            this.Controls.Add(this._btnGroupOK);
            this.Controls.Add(this._btnGroupCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Group";
            ((System.ComponentModel.ISupportInitialize)(this._dgvLogs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label _lblGroupName;
        private System.Windows.Forms.TextBox _txtGroupName;
        private System.Windows.Forms.DataGridView _dgvLogs;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn _colTrigger;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colPeriod;
        private System.Windows.Forms.DataGridViewComboBoxColumn _colPort;
        private System.Windows.Forms.Button _btnGroupOK;
        private System.Windows.Forms.Button _btnGroupCancel;
    }
}
