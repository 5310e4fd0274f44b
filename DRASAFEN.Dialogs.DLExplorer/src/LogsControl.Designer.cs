namespace DRASAFEN.Dialogs.DLExplorer
{
	partial class LogsControl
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

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_btnLogsRefresh = new System.Windows.Forms.Button();
			this.m_btnLogsDelete = new System.Windows.Forms.Button();
			this.m_btnLogsDeleteAll = new System.Windows.Forms.Button();
			this.m_btnLogsDownload = new System.Windows.Forms.Button();
			this.m_txtLogsLocalFolder = new System.Windows.Forms.TextBox();
			this.m_dgvFiles = new System.Windows.Forms.DataGridView();
			this.open = new System.Windows.Forms.DataGridViewImageColumn();
			this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dateModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NumSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.packetNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_lblLocalFolder = new System.Windows.Forms.Label();
			this.m_btnLogFolderBrowse = new System.Windows.Forms.Button();
			this.m_btnLogsFileInfo = new System.Windows.Forms.Button();
			this.m_btnLogsRename = new System.Windows.Forms.Button();
			this.m_btnSDCardFormat = new System.Windows.Forms.Button();
			this.lblPortSettings = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_btnLogsRefresh
			// 
			this.m_btnLogsRefresh.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogsRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogsRefresh.ForeColor = System.Drawing.Color.White;
			this.m_btnLogsRefresh.Location = new System.Drawing.Point(522, 276);
			this.m_btnLogsRefresh.Name = "_btnLogsRefresh";
			this.m_btnLogsRefresh.Size = new System.Drawing.Size(75, 23);
			this.m_btnLogsRefresh.TabIndex = 52;
			this.m_btnLogsRefresh.Text = "Refresh";
			this.m_btnLogsRefresh.UseVisualStyleBackColor = false;
			this.m_btnLogsRefresh.Click += new System.EventHandler(this._btnLogsRefresh_Click);
			// 
			// m_btnLogsDelete
			// 
			this.m_btnLogsDelete.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogsDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogsDelete.ForeColor = System.Drawing.Color.White;
			this.m_btnLogsDelete.Location = new System.Drawing.Point(450, 36);
			this.m_btnLogsDelete.Name = "_btnLogsDelete";
			this.m_btnLogsDelete.Size = new System.Drawing.Size(127, 23);
			this.m_btnLogsDelete.TabIndex = 53;
			this.m_btnLogsDelete.Text = "Delete";
			this.m_btnLogsDelete.UseVisualStyleBackColor = false;
			this.m_btnLogsDelete.Click += new System.EventHandler(this._btnLogsDelete_Click);
			// 
			// m_btnLogsDeleteAll
			// 
			this.m_btnLogsDeleteAll.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogsDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogsDeleteAll.ForeColor = System.Drawing.Color.White;
			this.m_btnLogsDeleteAll.Location = new System.Drawing.Point(450, 65);
			this.m_btnLogsDeleteAll.Name = "_btnLogsDeleteAll";
			this.m_btnLogsDeleteAll.Size = new System.Drawing.Size(127, 23);
			this.m_btnLogsDeleteAll.TabIndex = 54;
			this.m_btnLogsDeleteAll.Text = "Delete All";
			this.m_btnLogsDeleteAll.UseVisualStyleBackColor = false;
			this.m_btnLogsDeleteAll.Click += new System.EventHandler(this._btnLogsDeleteAll_Click);
			// 
			// m_btnLogsDownload
			// 
			this.m_btnLogsDownload.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogsDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogsDownload.ForeColor = System.Drawing.Color.White;
			this.m_btnLogsDownload.Location = new System.Drawing.Point(450, 175);
			this.m_btnLogsDownload.Name = "_btnLogsDownload";
			this.m_btnLogsDownload.Size = new System.Drawing.Size(127, 23);
			this.m_btnLogsDownload.TabIndex = 55;
			this.m_btnLogsDownload.Text = "Download >>";
			this.m_btnLogsDownload.UseVisualStyleBackColor = false;
			this.m_btnLogsDownload.Click += new System.EventHandler(this._btnLogsDownload_Click);
			// 
			// m_txtLogsLocalFolder
			// 
			this.m_txtLogsLocalFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.m_txtLogsLocalFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtLogsLocalFolder.ForeColor = System.Drawing.Color.Black;
			this.m_txtLogsLocalFolder.Location = new System.Drawing.Point(22, 246);
			this.m_txtLogsLocalFolder.Name = "_txtLogsLocalFolder";
			this.m_txtLogsLocalFolder.Size = new System.Drawing.Size(422, 20);
			this.m_txtLogsLocalFolder.TabIndex = 57;
			this.m_txtLogsLocalFolder.WordWrap = false;
			this.m_txtLogsLocalFolder.Validating += new System.ComponentModel.CancelEventHandler(this._txtLogsLocalFolder_Validating);
			// 
			// m_dgvFiles
			// 
			this.m_dgvFiles.AllowUserToAddRows = false;
			this.m_dgvFiles.AllowUserToDeleteRows = false;
			this.m_dgvFiles.AllowUserToOrderColumns = true;
			this.m_dgvFiles.AllowUserToResizeRows = false;
			this.m_dgvFiles.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.m_dgvFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.m_dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.open,
			this.name,
			this.size,
			this.type,
			this.dateModified,
			this.NumSize,
			this.packetNum});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.m_dgvFiles.DefaultCellStyle = dataGridViewCellStyle2;
			this.m_dgvFiles.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.m_dgvFiles.Location = new System.Drawing.Point(22, 36);
			this.m_dgvFiles.Name = "_dgvFiles";
			this.m_dgvFiles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_dgvFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.m_dgvFiles.RowHeadersVisible = false;
			this.m_dgvFiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dgvFiles.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.m_dgvFiles.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_dgvFiles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
			this.m_dgvFiles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.m_dgvFiles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_dgvFiles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_dgvFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dgvFiles.ShowEditingIcon = false;
			this.m_dgvFiles.Size = new System.Drawing.Size(422, 162);
			this.m_dgvFiles.TabIndex = 58;
			this.m_dgvFiles.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._dgvFiles_CellBeginEdit);
			this.m_dgvFiles.DoubleClick += new System.EventHandler(this._dgvFiles_DoubleClick);
			this.m_dgvFiles.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dgvFiles_CellValidating);
			this.m_dgvFiles.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvFiles_CellEndEdit);
			this.m_dgvFiles.SelectionChanged += new System.EventHandler(this._dgvFiles_SelectionChanged);
			// 
			// open
			// 
			this.open.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.open.Frozen = true;
			this.open.HeaderText = localization.SDSTAT_RE_LBL5;
			this.open.MinimumWidth = 10;
			this.open.Name = "open";
			this.open.ReadOnly = true;
			this.open.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.open.Width = 10;
			// 
			// name
			// 
			this.name.DataPropertyName = "filename";
			this.name.Frozen = true;
			this.name.HeaderText = "Name";
			this.name.MaxInputLength = 12;
			this.name.Name = "name";
			this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// size
			// 
			this.size.DataPropertyName = "fmtSizeShort";
			this.size.HeaderText = "Size";
			this.size.MinimumWidth = 75;
			this.size.Name = "size";
			this.size.ReadOnly = true;
			this.size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.size.Width = 75;
			// 
			// type
			// 
			this.type.DataPropertyName = "fmtType";
			this.type.HeaderText = "Type";
			this.type.MinimumWidth = 75;
			this.type.Name = "type";
			this.type.ReadOnly = true;
			this.type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.type.Width = 75;
			// 
			// dateModified
			// 
			this.dateModified.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dateModified.DataPropertyName = "fmtDateModified";
			this.dateModified.HeaderText = "Date Modified";
			this.dateModified.Name = "dateModified";
			this.dateModified.ReadOnly = true;
			this.dateModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// NumSize
			// 
			this.NumSize.HeaderText = "!!!NumSize!!!!";
			this.NumSize.Name = "NumSize";
			this.NumSize.ReadOnly = true;
			this.NumSize.Visible = false;
			// 
			// packetNum
			// 
			this.packetNum.HeaderText = "!!!PacketNum!!!!";
			this.packetNum.Name = "packetNum";
			this.packetNum.Visible = false;
			// 
			// m_lblLocalFolder
			// 
			this.m_lblLocalFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblLocalFolder.ForeColor = System.Drawing.Color.Black;
			this.m_lblLocalFolder.Location = new System.Drawing.Point(22, 218);
			this.m_lblLocalFolder.Name = "_lblLocalFolder";
			this.m_lblLocalFolder.Size = new System.Drawing.Size(555, 18);
			this.m_lblLocalFolder.TabIndex = 61;
			this.m_lblLocalFolder.Text = "Local Folder";
			this.m_lblLocalFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_btnLogFolderBrowse
			// 
			this.m_btnLogFolderBrowse.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogFolderBrowse.ForeColor = System.Drawing.Color.White;
			this.m_btnLogFolderBrowse.Location = new System.Drawing.Point(450, 243);
			this.m_btnLogFolderBrowse.Name = "_btnLogFolderBrowse";
			this.m_btnLogFolderBrowse.Size = new System.Drawing.Size(127, 23);
			this.m_btnLogFolderBrowse.TabIndex = 62;
			this.m_btnLogFolderBrowse.Text = "Browse...";
			this.m_btnLogFolderBrowse.UseVisualStyleBackColor = false;
			this.m_btnLogFolderBrowse.Click += new System.EventHandler(this._btnLogFolderBrowse_Click);
			// 
			// m_btnLogsFileInfo
			// 
			this.m_btnLogsFileInfo.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogsFileInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogsFileInfo.ForeColor = System.Drawing.Color.White;
			this.m_btnLogsFileInfo.Location = new System.Drawing.Point(450, 146);
			this.m_btnLogsFileInfo.Name = "_btnLogsFileInfo";
			this.m_btnLogsFileInfo.Size = new System.Drawing.Size(127, 23);
			this.m_btnLogsFileInfo.TabIndex = 63;
			this.m_btnLogsFileInfo.Text = "File Details...";
			this.m_btnLogsFileInfo.UseVisualStyleBackColor = false;
			this.m_btnLogsFileInfo.Click += new System.EventHandler(this._btnLogsFileInfo_Click);
			// 
			// m_btnLogsRename
			// 
			this.m_btnLogsRename.BackColor = System.Drawing.Color.Gray;
			this.m_btnLogsRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnLogsRename.ForeColor = System.Drawing.Color.White;
			this.m_btnLogsRename.Location = new System.Drawing.Point(450, 117);
			this.m_btnLogsRename.Name = "_btnLogsRename";
			this.m_btnLogsRename.Size = new System.Drawing.Size(127, 23);
			this.m_btnLogsRename.TabIndex = 64;
			this.m_btnLogsRename.Text = "Rename";
			this.m_btnLogsRename.UseVisualStyleBackColor = false;
			this.m_btnLogsRename.Click += new System.EventHandler(this._btnRename_Click);
			// 
			// m_btnSDCardFormat
			// 
			this.m_btnSDCardFormat.BackColor = System.Drawing.Color.Gray;
			this.m_btnSDCardFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnSDCardFormat.ForeColor = System.Drawing.Color.White;
			this.m_btnSDCardFormat.Location = new System.Drawing.Point(403, 276);
			this.m_btnSDCardFormat.Name = "_btnSDCardFormat";
			this.m_btnSDCardFormat.Size = new System.Drawing.Size(113, 23);
			this.m_btnSDCardFormat.TabIndex = 65;
			this.m_btnSDCardFormat.Text = "Format...";
			this.m_btnSDCardFormat.UseVisualStyleBackColor = false;
			this.m_btnSDCardFormat.Click += new System.EventHandler(this._btnSDCardFormat_Click);
			// 
			// lblPortSettings
			// 
			this.lblPortSettings.AutoSize = true;
			this.lblPortSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblPortSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPortSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblPortSettings.Location = new System.Drawing.Point(246, 9);
			this.lblPortSettings.Name = "lblPortSettings";
			this.lblPortSettings.Size = new System.Drawing.Size(104, 16);
			this.lblPortSettings.TabIndex = 69;
			this.lblPortSettings.Text = "Logs Transfer";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(22, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(552, 25);
			this.pictureBox1.TabIndex = 68;
			this.pictureBox1.TabStop = false;
			// 
			// LogsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lblPortSettings);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.m_btnSDCardFormat);
			this.Controls.Add(this.m_btnLogsRename);
			this.Controls.Add(this.m_btnLogsFileInfo);
			this.Controls.Add(this.m_btnLogFolderBrowse);
			this.Controls.Add(this.m_lblLocalFolder);
			this.Controls.Add(this.m_dgvFiles);
			this.Controls.Add(this.m_txtLogsLocalFolder);
			this.Controls.Add(this.m_btnLogsDownload);
			this.Controls.Add(this.m_btnLogsDeleteAll);
			this.Controls.Add(this.m_btnLogsDelete);
			this.Controls.Add(this.m_btnLogsRefresh);
			this.Name = "LogsControl";
			this.Size = new System.Drawing.Size(598, 300);
			this.Load += new System.EventHandler(this._LogsControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button m_btnLogsRefresh;
		private System.Windows.Forms.Button m_btnLogsDelete;
		private System.Windows.Forms.Button m_btnLogsDeleteAll;
		private System.Windows.Forms.Button m_btnLogsDownload;
		private System.Windows.Forms.TextBox m_txtLogsLocalFolder;
		private System.Windows.Forms.DataGridView m_dgvFiles;
		private System.Windows.Forms.Label m_lblLocalFolder;
		private System.Windows.Forms.Button m_btnLogFolderBrowse;
		private System.Windows.Forms.Button m_btnLogsFileInfo;
		private System.Windows.Forms.Button m_btnLogsRename;
		private System.Windows.Forms.Button m_btnSDCardFormat;
		private System.Windows.Forms.DataGridViewImageColumn open;
		private System.Windows.Forms.DataGridViewTextBoxColumn name;
		private System.Windows.Forms.DataGridViewTextBoxColumn size;
		private System.Windows.Forms.DataGridViewTextBoxColumn type;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateModified;
		private System.Windows.Forms.DataGridViewTextBoxColumn NumSize;
		private System.Windows.Forms.DataGridViewTextBoxColumn packetNum;
		private System.Windows.Forms.Label lblPortSettings;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
