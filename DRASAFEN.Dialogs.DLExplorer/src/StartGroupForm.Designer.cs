namespace DRASAFEN.Dialogs.DLExplorer {
    partial class StartGroupForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartGroupForm));
            this._btnStartGroupCancel = new System.Windows.Forms.Button();
            this._btnStartGroupStart = new System.Windows.Forms.Button();
            this._lblStartGroupTitle = new System.Windows.Forms.Label();
            this._lblStartGroupBlurb = new System.Windows.Forms.Label();
            this._lblStartGroupPort = new System.Windows.Forms.Label();
            this._lblStartGroupLogFilename = new System.Windows.Forms.Label();
            this._cmbStartGroupPort = new System.Windows.Forms.ComboBox();
            this._txtStartGroupFilename = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _btnStartGroupCancel
            // 
            this._btnStartGroupCancel.BackColor = System.Drawing.Color.Gray;
            this._btnStartGroupCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnStartGroupCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartGroupCancel.ForeColor = System.Drawing.Color.White;
            this._btnStartGroupCancel.Location = new System.Drawing.Point(216, 211);
            this._btnStartGroupCancel.Name = "_btnStartGroupCancel";
            this._btnStartGroupCancel.Size = new System.Drawing.Size(75, 23);
            this._btnStartGroupCancel.TabIndex = 73;
            this._btnStartGroupCancel.Text = "Cancel";
            this._btnStartGroupCancel.UseVisualStyleBackColor = false;
            // 
            // _btnStartGroupStart
            // 
            this._btnStartGroupStart.BackColor = System.Drawing.Color.Gray;
            this._btnStartGroupStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartGroupStart.ForeColor = System.Drawing.Color.White;
            this._btnStartGroupStart.Location = new System.Drawing.Point(135, 211);
            this._btnStartGroupStart.Name = "_btnStartGroupStart";
            this._btnStartGroupStart.Size = new System.Drawing.Size(75, 23);
            this._btnStartGroupStart.TabIndex = 74;
            this._btnStartGroupStart.Text = "Start";
            this._btnStartGroupStart.UseVisualStyleBackColor = false;
            this._btnStartGroupStart.Click += new System.EventHandler(this._btnStartGroupStart_Click);
            // 
            // _lblStartGroupTitle
            // 
            this._lblStartGroupTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupTitle.ForeColor = System.Drawing.Color.Black;
            this._lblStartGroupTitle.Location = new System.Drawing.Point(2, 9);
            this._lblStartGroupTitle.Name = "_lblStartGroupTitle";
            this._lblStartGroupTitle.Size = new System.Drawing.Size(289, 16);
            this._lblStartGroupTitle.TabIndex = 75;
            this._lblStartGroupTitle.Text = "Starting Groups";
            this._lblStartGroupTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lblStartGroupBlurb
            // 
            this._lblStartGroupBlurb.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupBlurb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupBlurb.ForeColor = System.Drawing.Color.Black;
            this._lblStartGroupBlurb.Location = new System.Drawing.Point(12, 34);
            this._lblStartGroupBlurb.Name = "_lblStartGroupBlurb";
            this._lblStartGroupBlurb.Size = new System.Drawing.Size(274, 90);
            this._lblStartGroupBlurb.TabIndex = 76;
            this._lblStartGroupBlurb.Text = resources.GetString("_lblStartGroupBlurb.Text");
            this._lblStartGroupBlurb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblStartGroupPort
            // 
            this._lblStartGroupPort.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupPort.ForeColor = System.Drawing.Color.Black;
            this._lblStartGroupPort.Location = new System.Drawing.Point(12, 141);
            this._lblStartGroupPort.Name = "_lblStartGroupPort";
            this._lblStartGroupPort.Size = new System.Drawing.Size(114, 16);
            this._lblStartGroupPort.TabIndex = 77;
            this._lblStartGroupPort.Text = "Default Port:";
            this._lblStartGroupPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lblStartGroupLogFilename
            // 
            this._lblStartGroupLogFilename.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupLogFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupLogFilename.ForeColor = System.Drawing.Color.Black;
            this._lblStartGroupLogFilename.Location = new System.Drawing.Point(12, 170);
            this._lblStartGroupLogFilename.Name = "_lblStartGroupLogFilename";
            this._lblStartGroupLogFilename.Size = new System.Drawing.Size(114, 35);
            this._lblStartGroupLogFilename.TabIndex = 78;
            this._lblStartGroupLogFilename.Text = "Log Filename:";
            this._lblStartGroupLogFilename.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cmbStartGroupPort
            // 
            this._cmbStartGroupPort.BackColor = System.Drawing.Color.White;
            this._cmbStartGroupPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbStartGroupPort.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._cmbStartGroupPort.FormattingEnabled = true;
            this._cmbStartGroupPort.Items.AddRange(new object[] {
            "THISPORT",
            "FILE",
            "COM1",
            "COM2",
            "COM3",
            "AUX",
            "USB1",
            "USB2",
            "USB3"});
            this._cmbStartGroupPort.Location = new System.Drawing.Point(135, 138);
            this._cmbStartGroupPort.Name = "_cmbStartGroupPort";
            this._cmbStartGroupPort.Size = new System.Drawing.Size(121, 21);
            this._cmbStartGroupPort.TabIndex = 79;
            // 
            // _txtStartGroupFilename
            // 
            this._txtStartGroupFilename.BackColor = System.Drawing.Color.White;
            this._txtStartGroupFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtStartGroupFilename.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._txtStartGroupFilename.Location = new System.Drawing.Point(135, 168);
            this._txtStartGroupFilename.Name = "_txtStartGroupFilename";
            this._txtStartGroupFilename.Size = new System.Drawing.Size(121, 20);
            this._txtStartGroupFilename.TabIndex = 80;
            this._txtStartGroupFilename.WordWrap = false;
            // 
            // StartGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(298, 246);
            this.Controls.Add(this._txtStartGroupFilename);
            this.Controls.Add(this._cmbStartGroupPort);
            this.Controls.Add(this._lblStartGroupLogFilename);
            this.Controls.Add(this._lblStartGroupPort);
            this.Controls.Add(this._lblStartGroupBlurb);
            this.Controls.Add(this._lblStartGroupTitle);
            this.Controls.Add(this._btnStartGroupStart);
            this.Controls.Add(this._btnStartGroupCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartGroupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button _btnStartGroupCancel;
        private System.Windows.Forms.Button _btnStartGroupStart;
        private System.Windows.Forms.Label _lblStartGroupTitle;
        private System.Windows.Forms.Label _lblStartGroupBlurb;
        private System.Windows.Forms.Label _lblStartGroupPort;
        private System.Windows.Forms.Label _lblStartGroupLogFilename;
        private System.Windows.Forms.ComboBox _cmbStartGroupPort;
        private System.Windows.Forms.TextBox _txtStartGroupFilename;
    }
}
