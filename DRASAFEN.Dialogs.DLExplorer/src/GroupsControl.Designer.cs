namespace DRASAFEN.Dialogs.DLExplorer
{
    partial class GroupsControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this._lblGroups = new System.Windows.Forms.Label();
            this._lbLocalGroups = new System.Windows.Forms.ListBox();
            this._btnGroupUpload = new System.Windows.Forms.Button();
            this._btnGroupDelete = new System.Windows.Forms.Button();
            this._btnGroupDeleteAll = new System.Windows.Forms.Button();
            this._btnGroupRefresh = new System.Windows.Forms.Button();
            this._lblDRASAFENGroups = new System.Windows.Forms.Label();
            this._lblDLGroups = new System.Windows.Forms.Label();
            this._btnGroupDownload = new System.Windows.Forms.Button();
            this._btnGroupManage = new System.Windows.Forms.Button();
            this._dgvDLGroups = new System.Windows.Forms.DataGridView();
            this.groupStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._btnGroupFactoryReset = new System.Windows.Forms.Button();
            this._btnGroupEdit = new System.Windows.Forms.Button();
            this._btnGroupStart = new System.Windows.Forms.Button();
            this._btnGroupStop = new System.Windows.Forms.Button();
            this._btnGroupRename = new System.Windows.Forms.Button();
            this.lblPortSettings = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._dgvDLGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblGroups
            // 
            this._lblGroups.AutoSize = true;
            this._lblGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblGroups.ForeColor = System.Drawing.Color.LightGray;
            this._lblGroups.Location = new System.Drawing.Point(237, 0);
            this._lblGroups.Name = "_lblGroups";
            this._lblGroups.Size = new System.Drawing.Size(58, 16);
            this._lblGroups.TabIndex = 39;
            this._lblGroups.Text = "Groups";
            this._lblGroups.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lbLocalGroups
            // 
            this._lbLocalGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._lbLocalGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lbLocalGroups.ForeColor = System.Drawing.Color.Black;
            this._lbLocalGroups.FormattingEnabled = true;
            this._lbLocalGroups.Location = new System.Drawing.Point(46, 57);
            this._lbLocalGroups.Name = "_lbLocalGroups";
            this._lbLocalGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lbLocalGroups.Size = new System.Drawing.Size(130, 184);
            this._lbLocalGroups.TabIndex = 41;
            this._lbLocalGroups.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._lbLocalGroups_MouseDoubleClick);
            this._lbLocalGroups.SelectedIndexChanged += new System.EventHandler(this._lbLocalGroups_SelectedIndexChanged);
            // 
            // _btnGroupUpload
            // 
            this._btnGroupUpload.BackColor = System.Drawing.Color.Gray;
            this._btnGroupUpload.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this._btnGroupUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupUpload.ForeColor = System.Drawing.Color.White;
            this._btnGroupUpload.Location = new System.Drawing.Point(202, 115);
            this._btnGroupUpload.Name = "_btnGroupUpload";
            this._btnGroupUpload.Size = new System.Drawing.Size(103, 23);
            this._btnGroupUpload.TabIndex = 43;
            this._btnGroupUpload.Text = ">> Upload >>";
            this._btnGroupUpload.UseVisualStyleBackColor = false;
            this._btnGroupUpload.Click += new System.EventHandler(this._btnGroupUpload_Click);
            // 
            // _btnGroupDelete
            // 
            this._btnGroupDelete.BackColor = System.Drawing.Color.Gray;
            this._btnGroupDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupDelete.ForeColor = System.Drawing.Color.White;
            this._btnGroupDelete.Location = new System.Drawing.Point(469, 57);
            this._btnGroupDelete.Name = "_btnGroupDelete";
            this._btnGroupDelete.Size = new System.Drawing.Size(91, 23);
            this._btnGroupDelete.TabIndex = 45;
            this._btnGroupDelete.Text = "Delete";
            this._btnGroupDelete.UseVisualStyleBackColor = false;
            this._btnGroupDelete.Click += new System.EventHandler(this._btnGroupDelete_Click);
            // 
            // _btnGroupDeleteAll
            // 
            this._btnGroupDeleteAll.BackColor = System.Drawing.Color.Gray;
            this._btnGroupDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupDeleteAll.ForeColor = System.Drawing.Color.White;
            this._btnGroupDeleteAll.Location = new System.Drawing.Point(469, 86);
            this._btnGroupDeleteAll.Name = "_btnGroupDeleteAll";
            this._btnGroupDeleteAll.Size = new System.Drawing.Size(91, 23);
            this._btnGroupDeleteAll.TabIndex = 46;
            this._btnGroupDeleteAll.Text = "Delete All";
            this._btnGroupDeleteAll.UseVisualStyleBackColor = false;
            this._btnGroupDeleteAll.Click += new System.EventHandler(this._btnGroupDeleteAll_Click);
            // 
            // _btnGroupRefresh
            // 
            this._btnGroupRefresh.BackColor = System.Drawing.Color.Gray;
            this._btnGroupRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupRefresh.ForeColor = System.Drawing.Color.White;
            this._btnGroupRefresh.Location = new System.Drawing.Point(522, 276);
            this._btnGroupRefresh.Name = "_btnGroupRefresh";
            this._btnGroupRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnGroupRefresh.TabIndex = 48;
            this._btnGroupRefresh.Text = "Refresh";
            this._btnGroupRefresh.UseVisualStyleBackColor = false;
            this._btnGroupRefresh.Click += new System.EventHandler(this._btnGroupRefresh_Click);
            // 
            // _lblDRASAFENGroups
            // 
            this._lblDRASAFENGroups.BackColor = System.Drawing.Color.Transparent;
            this._lblDRASAFENGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDRASAFENGroups.ForeColor = System.Drawing.Color.Gray;
            this._lblDRASAFENGroups.Location = new System.Drawing.Point(43, 41);
            this._lblDRASAFENGroups.Name = "_lblDRASAFENGroups";
            this._lblDRASAFENGroups.Size = new System.Drawing.Size(133, 13);
            this._lblDRASAFENGroups.TabIndex = 49;
            this._lblDRASAFENGroups.Text = "Connect Groups";
            // 
            // _lblDLGroups
            // 
            this._lblDLGroups.BackColor = System.Drawing.Color.Transparent;
            this._lblDLGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDLGroups.ForeColor = System.Drawing.Color.Gray;
            this._lblDLGroups.Location = new System.Drawing.Point(330, 41);
            this._lblDLGroups.Name = "_lblDLGroups";
            this._lblDLGroups.Size = new System.Drawing.Size(133, 13);
            this._lblDLGroups.TabIndex = 50;
            this._lblDLGroups.Text = "DL Groups";
            // 
            // _btnGroupDownload
            // 
            this._btnGroupDownload.BackColor = System.Drawing.Color.Gray;
            this._btnGroupDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupDownload.ForeColor = System.Drawing.Color.White;
            this._btnGroupDownload.Location = new System.Drawing.Point(202, 144);
            this._btnGroupDownload.Name = "_btnGroupDownload";
            this._btnGroupDownload.Size = new System.Drawing.Size(103, 23);
            this._btnGroupDownload.TabIndex = 54;
            this._btnGroupDownload.Text = "<< Download <<";
            this._btnGroupDownload.UseVisualStyleBackColor = false;
            this._btnGroupDownload.Click += new System.EventHandler(this._btnGroupDownload_Click);
            // 
            // _btnGroupManage
            // 
            this._btnGroupManage.BackColor = System.Drawing.Color.Gray;
            this._btnGroupManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupManage.ForeColor = System.Drawing.Color.White;
            this._btnGroupManage.Location = new System.Drawing.Point(46, 247);
            this._btnGroupManage.Name = "_btnGroupManage";
            this._btnGroupManage.Size = new System.Drawing.Size(130, 23);
            this._btnGroupManage.TabIndex = 55;
            this._btnGroupManage.Text = "Manage ...";
            this._btnGroupManage.UseVisualStyleBackColor = false;
            this._btnGroupManage.Click += new System.EventHandler(this._btnGroupManage_Click);
            // 
            // _dgvDLGroups
            // 
            this._dgvDLGroups.AllowUserToAddRows = false;
            this._dgvDLGroups.AllowUserToDeleteRows = false;
            this._dgvDLGroups.AllowUserToResizeColumns = false;
            this._dgvDLGroups.AllowUserToResizeRows = false;
            this._dgvDLGroups.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvDLGroups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvDLGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvDLGroups.ColumnHeadersVisible = false;
            this._dgvDLGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groupStatus,
            this.groupName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvDLGroups.DefaultCellStyle = dataGridViewCellStyle2;
            this._dgvDLGroups.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._dgvDLGroups.Location = new System.Drawing.Point(333, 57);
            this._dgvDLGroups.MultiSelect = false;
            this._dgvDLGroups.Name = "_dgvDLGroups";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvDLGroups.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._dgvDLGroups.RowHeadersVisible = false;
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._dgvDLGroups.RowTemplate.Height = 19;
            this._dgvDLGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvDLGroups.Size = new System.Drawing.Size(130, 184);
            this._dgvDLGroups.TabIndex = 56;
            this._dgvDLGroups.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvDLGroups_CellDoubleClick);
            this._dgvDLGroups.MouseClick += new System.Windows.Forms.MouseEventHandler(this._dgvDLGroups_MouseClick);
            this._dgvDLGroups.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dgvDLGroups_CellValidating);
            this._dgvDLGroups.SelectionChanged += new System.EventHandler(this._dgvDLGroups_SelectionChanged);
            // 
            // groupStatus
            // 
            this.groupStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.groupStatus.HeaderText = localization.SDSTAT_RE_LBL5;
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.ReadOnly = true;
            this.groupStatus.Width = 5;
            // 
            // groupName
            // 
            this.groupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.groupName.DataPropertyName = "name";
            this.groupName.HeaderText = "Name";
            this.groupName.Name = "groupName";
            this.groupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _btnGroupFactoryReset
            // 
            this._btnGroupFactoryReset.BackColor = System.Drawing.Color.Gray;
            this._btnGroupFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupFactoryReset.ForeColor = System.Drawing.Color.White;
            this._btnGroupFactoryReset.Location = new System.Drawing.Point(333, 247);
            this._btnGroupFactoryReset.Name = "_btnGroupFactoryReset";
            this._btnGroupFactoryReset.Size = new System.Drawing.Size(130, 23);
            this._btnGroupFactoryReset.TabIndex = 57;
            this._btnGroupFactoryReset.Text = "Factory Reset";
            this._btnGroupFactoryReset.UseVisualStyleBackColor = false;
            this._btnGroupFactoryReset.Click += new System.EventHandler(this._btnGroupsFactoryReset_Click);
            // 
            // _btnGroupEdit
            // 
            this._btnGroupEdit.BackColor = System.Drawing.Color.Gray;
            this._btnGroupEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupEdit.ForeColor = System.Drawing.Color.White;
            this._btnGroupEdit.Location = new System.Drawing.Point(469, 115);
            this._btnGroupEdit.Name = "_btnGroupEdit";
            this._btnGroupEdit.Size = new System.Drawing.Size(91, 23);
            this._btnGroupEdit.TabIndex = 58;
            this._btnGroupEdit.Text = "Edit...";
            this._btnGroupEdit.UseVisualStyleBackColor = false;
            this._btnGroupEdit.Click += new System.EventHandler(this._btnGroupEdit_Click);
            // 
            // _btnGroupStart
            // 
            this._btnGroupStart.BackColor = System.Drawing.Color.Gray;
            this._btnGroupStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupStart.ForeColor = System.Drawing.Color.White;
            this._btnGroupStart.Location = new System.Drawing.Point(469, 189);
            this._btnGroupStart.Name = "_btnGroupStart";
            this._btnGroupStart.Size = new System.Drawing.Size(91, 23);
            this._btnGroupStart.TabIndex = 59;
            this._btnGroupStart.Text = "Start";
            this._btnGroupStart.UseVisualStyleBackColor = false;
            this._btnGroupStart.Click += new System.EventHandler(this._btnGroupStart_Click);
            // 
            // _btnGroupStop
            // 
            this._btnGroupStop.BackColor = System.Drawing.Color.Gray;
            this._btnGroupStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupStop.ForeColor = System.Drawing.Color.White;
            this._btnGroupStop.Location = new System.Drawing.Point(469, 218);
            this._btnGroupStop.Name = "_btnGroupStop";
            this._btnGroupStop.Size = new System.Drawing.Size(91, 23);
            this._btnGroupStop.TabIndex = 60;
            this._btnGroupStop.Text = "Stop";
            this._btnGroupStop.UseVisualStyleBackColor = false;
            this._btnGroupStop.Click += new System.EventHandler(this._btnGroupStop_Click);
            // 
            // _btnGroupRename
            // 
            this._btnGroupRename.BackColor = System.Drawing.Color.Gray;
            this._btnGroupRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupRename.ForeColor = System.Drawing.Color.White;
            this._btnGroupRename.Location = new System.Drawing.Point(469, 144);
            this._btnGroupRename.Name = "_btnGroupRename";
            this._btnGroupRename.Size = new System.Drawing.Size(91, 23);
            this._btnGroupRename.TabIndex = 65;
            this._btnGroupRename.Text = "Rename";
            this._btnGroupRename.UseVisualStyleBackColor = false;
            this._btnGroupRename.Click += new System.EventHandler(this._btnGroupRename_Click);
            // 
            // lblPortSettings
            // 
            this.lblPortSettings.AutoSize = true;
            this.lblPortSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblPortSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPortSettings.Location = new System.Drawing.Point(203, 9);
            this.lblPortSettings.Name = "lblPortSettings";
            this.lblPortSettings.Size = new System.Drawing.Size(194, 16);
            this.lblPortSettings.TabIndex = 67;
            this.lblPortSettings.Text = "Auto Logging Configuration";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(24, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(552, 25);
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // GroupsControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPortSettings);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._btnGroupRename);
            this.Controls.Add(this._btnGroupStop);
            this.Controls.Add(this._btnGroupStart);
            this.Controls.Add(this._btnGroupEdit);
            this.Controls.Add(this._btnGroupFactoryReset);
            this.Controls.Add(this._dgvDLGroups);
            this.Controls.Add(this._btnGroupManage);
            this.Controls.Add(this._btnGroupDownload);
            this.Controls.Add(this._lblDLGroups);
            this.Controls.Add(this._lblDRASAFENGroups);
            this.Controls.Add(this._btnGroupRefresh);
            this.Controls.Add(this._btnGroupDeleteAll);
            this.Controls.Add(this._btnGroupDelete);
            this.Controls.Add(this._btnGroupUpload);
            this.Controls.Add(this._lbLocalGroups);
            this.Name = "GroupsControl";
            this.Size = new System.Drawing.Size(598, 300);
            ((System.ComponentModel.ISupportInitialize)(this._dgvDLGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblGroups;
        private System.Windows.Forms.ListBox _lbLocalGroups;
        private System.Windows.Forms.Button _btnGroupUpload;
        private System.Windows.Forms.Button _btnGroupDelete;
        private System.Windows.Forms.Button _btnGroupDeleteAll;
        private System.Windows.Forms.Button _btnGroupRefresh;
        private System.Windows.Forms.Label _lblDRASAFENGroups;
        private System.Windows.Forms.Label _lblDLGroups;
        private System.Windows.Forms.Button _btnGroupDownload;
        private System.Windows.Forms.Button _btnGroupManage;
        private System.Windows.Forms.DataGridView _dgvDLGroups;
        private System.Windows.Forms.Button _btnGroupFactoryReset;
        private System.Windows.Forms.Button _btnGroupEdit;
        private System.Windows.Forms.Button _btnGroupStart;
        private System.Windows.Forms.Button _btnGroupStop;
        private System.Windows.Forms.DataGridViewImageColumn groupStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupName;
        private System.Windows.Forms.Button _btnGroupRename;
        private System.Windows.Forms.Label lblPortSettings;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
