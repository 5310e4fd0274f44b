namespace DRASAFEN.Dialogs.Options
{
    partial class GroupsForm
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
            this._lblGroupsTitle = new System.Windows.Forms.Label();
            this._lbGroups = new System.Windows.Forms.ListBox();
            this._btnGroupsEdit = new System.Windows.Forms.Button();
            this._btnGroupsDelete = new System.Windows.Forms.Button();
            this._btnGroupsClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblGroupsTitle
            // 
            this._lblGroupsTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblGroupsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblGroupsTitle.ForeColor = System.Drawing.Color.Black;
            this._lblGroupsTitle.Location = new System.Drawing.Point(12, 9);
            this._lblGroupsTitle.Name = "_lblGroupsTitle";
            this._lblGroupsTitle.Size = new System.Drawing.Size(190, 16);
            this._lblGroupsTitle.TabIndex = 0;
            this._lblGroupsTitle.Text = "Local Groups";
            // 
            // _lbGroups
            // 
            this._lbGroups.FormattingEnabled = true;
            this._lbGroups.Location = new System.Drawing.Point(12, 34);
            this._lbGroups.Name = "_lbGroups";
            this._lbGroups.Size = new System.Drawing.Size(190, 212);
            this._lbGroups.TabIndex = 1;
            this._lbGroups.DoubleClick += new System.EventHandler(this._btnGroupsEdit_Click);
            // 
            // _btnGroupsEdit
            // 
            this._btnGroupsEdit.BackColor = System.Drawing.Color.Gray;
            this._btnGroupsEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupsEdit.ForeColor = System.Drawing.Color.White;
            this._btnGroupsEdit.Location = new System.Drawing.Point(213, 34);
            this._btnGroupsEdit.Name = "_btnGroupsEdit";
            this._btnGroupsEdit.Size = new System.Drawing.Size(75, 23);
            this._btnGroupsEdit.TabIndex = 2;
            this._btnGroupsEdit.Text = "Edit...";
            this._btnGroupsEdit.UseVisualStyleBackColor = false;
            this._btnGroupsEdit.Click += new System.EventHandler(this._btnGroupsEdit_Click);
            // 
            // _btnGroupsDelete
            // 
            this._btnGroupsDelete.BackColor = System.Drawing.Color.Gray;
            this._btnGroupsDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupsDelete.ForeColor = System.Drawing.Color.White;
            this._btnGroupsDelete.Location = new System.Drawing.Point(213, 63);
            this._btnGroupsDelete.Name = "_btnGroupsDelete";
            this._btnGroupsDelete.Size = new System.Drawing.Size(75, 23);
            this._btnGroupsDelete.TabIndex = 3;
            this._btnGroupsDelete.Text = "Delete";
            this._btnGroupsDelete.UseVisualStyleBackColor = false;
            this._btnGroupsDelete.Click += new System.EventHandler(this._btnGroupsDelete_Click);
            // 
            // _btnGroupsClose
            // 
            this._btnGroupsClose.BackColor = System.Drawing.Color.Gray;
            this._btnGroupsClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnGroupsClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupsClose.ForeColor = System.Drawing.Color.White;
            this._btnGroupsClose.Location = new System.Drawing.Point(213, 223);
            this._btnGroupsClose.Name = "_btnGroupsClose";
            this._btnGroupsClose.Size = new System.Drawing.Size(75, 23);
            this._btnGroupsClose.TabIndex = 4;
            this._btnGroupsClose.Text = "Close";
            this._btnGroupsClose.UseVisualStyleBackColor = false;
            // 
            // GroupsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this._btnGroupsClose;
            this.ClientSize = new System.Drawing.Size(300, 258);
            this.Controls.Add(this._lblGroupsTitle);
            this.Controls.Add(this._lbGroups);
            this.Controls.Add(this._btnGroupsEdit);
            this.Controls.Add(this._btnGroupsDelete);
            this.Controls.Add(this._btnGroupsClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Groups";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label _lblGroupsTitle;
        private System.Windows.Forms.ListBox _lbGroups;
        private System.Windows.Forms.Button _btnGroupsEdit;
        private System.Windows.Forms.Button _btnGroupsDelete;
        private System.Windows.Forms.Button _btnGroupsClose;
    }
}
