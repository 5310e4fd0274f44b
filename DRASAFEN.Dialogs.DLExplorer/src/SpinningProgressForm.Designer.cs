namespace DRASAFEN.Dialogs.DLExplorer {
    partial class SpinningProgressForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this._btnProgressOK = new System.Windows.Forms.Button();
            this._lblProgressMessage = new System.Windows.Forms.Label();
            this._lblProgressStatus = new System.Windows.Forms.Label();
            this._spinningProgress = new CircularProgress.SpinningProgress.SpinningProgress();
            this.SuspendLayout();
            // 
            // _btnProgressOK
            // 
            this._btnProgressOK.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._btnProgressOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnProgressOK.ForeColor = System.Drawing.Color.White;
            this._btnProgressOK.Location = new System.Drawing.Point(355, 340);
            this._btnProgressOK.Name = "_btnProgressOK";
            this._btnProgressOK.Size = new System.Drawing.Size(75, 23);
            this._btnProgressOK.TabIndex = 49;
            this._btnProgressOK.Text = "OK";
            this._btnProgressOK.UseVisualStyleBackColor = false;
            this._btnProgressOK.Click += new System.EventHandler(this._btnProgressOK_Click);
            // 
            // _lblProgressMessage
            // 
            this._lblProgressMessage.BackColor = System.Drawing.Color.Transparent;
            this._lblProgressMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProgressMessage.ForeColor = System.Drawing.Color.White;
            this._lblProgressMessage.Location = new System.Drawing.Point(145, 212);
            this._lblProgressMessage.Name = "_lblProgressMessage";
            this._lblProgressMessage.Size = new System.Drawing.Size(500, 89);
            this._lblProgressMessage.TabIndex = 50;
            this._lblProgressMessage.Text = "Message";
            this._lblProgressMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lblProgressStatus
            // 
            this._lblProgressStatus.BackColor = System.Drawing.Color.Transparent;
            this._lblProgressStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProgressStatus.ForeColor = System.Drawing.Color.White;
            this._lblProgressStatus.Location = new System.Drawing.Point(145, 120);
            this._lblProgressStatus.Name = "_lblProgressStatus";
            this._lblProgressStatus.Size = new System.Drawing.Size(500, 30);
            this._lblProgressStatus.TabIndex = 52;
            this._lblProgressStatus.Text = "Please wait...";
            this._lblProgressStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _spinningProgress
            // 
            this._spinningProgress.ActiveSegmentColour = System.Drawing.Color.FromArgb(46, 96, 181);
            this._spinningProgress.AutoIncrementFrequency = 100D;
            this._spinningProgress.Location = new System.Drawing.Point(380, 164);
            this._spinningProgress.Name = "_spinningProgress";
            this._spinningProgress.Size = new System.Drawing.Size(30, 30);
            this._spinningProgress.TabIndex = 0;
            this._spinningProgress.TransistionSegment = 3;
            this._spinningProgress.TransistionSegmentColour = System.Drawing.Color.FromArgb(46, 96, 181);
            // 
            // SpinningProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(794, 446);
            this.Controls.Add(this._lblProgressStatus);
            this.Controls.Add(this._lblProgressMessage);
            this.Controls.Add(this._btnProgressOK);
            this.Controls.Add(this._spinningProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SpinningProgressForm";
            this.Opacity = 0.7D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
        #endregion

        private CircularProgress.SpinningProgress.SpinningProgress _spinningProgress;
        private System.Windows.Forms.Button _btnProgressOK;
        private System.Windows.Forms.Label _lblProgressMessage;
        private System.Windows.Forms.Label _lblProgressStatus;
    }
}
