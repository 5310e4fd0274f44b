namespace ConnectionImportTool
{
    partial class ConnectionImportTool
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionImportTool));
            this.lblConnectionImport = new System.Windows.Forms.Label();
            this.cmbVersions = new System.Windows.Forms.ComboBox();
            this.lvConnections = new ListViewEx.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblAvailConn = new System.Windows.Forms.Label();
            this.cmbDeviceType = new System.Windows.Forms.ComboBox();
            this.btnDeleteConnection = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblChangeType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblConnectionImport
            // 
            this.lblConnectionImport.AutoSize = true;
            this.lblConnectionImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionImport.Location = new System.Drawing.Point(50, 34);
            this.lblConnectionImport.Name = "lblConnectionImport";
            this.lblConnectionImport.Size = new System.Drawing.Size(132, 13);
            this.lblConnectionImport.TabIndex = 0;
            this.lblConnectionImport.Text = "Connections to import from";
            // 
            // cmbVersions
            // 
            this.cmbVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersions.FormattingEnabled = true;
            this.cmbVersions.Location = new System.Drawing.Point(182, 31);
            this.cmbVersions.Name = "cmbVersions";
            this.cmbVersions.Size = new System.Drawing.Size(156, 21);
            this.cmbVersions.TabIndex = 1;
            this.cmbVersions.SelectedIndexChanged += new System.EventHandler(this.cmbVersions_SelectedIndexChanged);
            // 
            // lvConnections
            // 
            this.lvConnections.AllowColumnReorder = true;
            this.lvConnections.CheckBoxes = true;
            this.lvConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvConnections.DoubleClickActivation = false;
            this.lvConnections.FullRowSelect = true;
            this.lvConnections.GridLines = true;
            this.lvConnections.Location = new System.Drawing.Point(50, 88);
            this.lvConnections.Name = "lvConnections";
            this.lvConnections.Size = new System.Drawing.Size(288, 172);
            this.lvConnections.TabIndex = 2;
            this.lvConnections.UseCompatibleStateImageBehavior = false;
            this.lvConnections.View = System.Windows.Forms.View.Details;
            this.lvConnections.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvConnections_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Connection Name";
            this.columnHeader1.Width = 177;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device Type";
            this.columnHeader2.Width = 107;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(196, 200, 217);
            this.btnImport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(127, 289);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(139, 38);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import Connections";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblAvailConn
            // 
            this.lblAvailConn.AutoSize = true;
            this.lblAvailConn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailConn.Location = new System.Drawing.Point(50, 68);
            this.lblAvailConn.Name = "lblAvailConn";
            this.lblAvailConn.Size = new System.Drawing.Size(165, 18);
            this.lblAvailConn.TabIndex = 4;
            this.lblAvailConn.Text = "Available Connections";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Items.AddRange(new object[] {
            "Serial",
            "USB"});
            this.cmbDeviceType.Location = new System.Drawing.Point(217, 1);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(109, 21);
            this.cmbDeviceType.TabIndex = 5;
            this.cmbDeviceType.Visible = false;
            // 
            // btnDeleteConnection
            // 
            this.btnDeleteConnection.BackColor = System.Drawing.Color.FromArgb(206, 219, 224);
            this.btnDeleteConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteConnection.ForeColor = System.Drawing.Color.FromArgb(206, 219, 224);
            this.btnDeleteConnection.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteConnection.Image")));
            this.btnDeleteConnection.Location = new System.Drawing.Point(316, 62);
            this.btnDeleteConnection.Name = "btnDeleteConnection";
            this.btnDeleteConnection.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteConnection.TabIndex = 6;
            this.btnDeleteConnection.UseVisualStyleBackColor = false;
            this.btnDeleteConnection.Click += new System.EventHandler(this.btnDeleteConnection_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = false;
            this.lblErrorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(33, 90);
            this.lblErrorMsg.MaximumSize = new System.Drawing.Size(320, 75);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(313, 75);
            this.lblErrorMsg.TabIndex = 7;
            this.lblErrorMsg.Text = "WelteRex Connect is running, Please Close it && then Launch me !";
            this.lblErrorMsg.Visible = false;
            // 
            // lblChangeType
            // 
            this.lblChangeType.AutoSize = true;
            this.lblChangeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeType.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblChangeType.Location = new System.Drawing.Point(42, 266);
            this.lblChangeType.Name = "lblChangeType";
            this.lblChangeType.Size = new System.Drawing.Size(305, 13);
            this.lblChangeType.TabIndex = 8;
            this.lblChangeType.Text = "Double-Click USB/Serial to change the Device Type";
            // 
            // ConnectionImportTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(206, 219, 224);
            this.ClientSize = new System.Drawing.Size(384, 332);
            this.Controls.Add(this.lblChangeType);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnDeleteConnection);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.lblAvailConn);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lvConnections);
            this.Controls.Add(this.cmbVersions);
            this.Controls.Add(this.lblConnectionImport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 370);
            this.MinimumSize = new System.Drawing.Size(400, 370);
            this.Name = "ConnectionImportTool";
            this.Text = "Connection Import Tool 1.2.0";
            this.Load += new System.EventHandler(this.ConnectionImportTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblConnectionImport;
        private System.Windows.Forms.ComboBox cmbVersions;
        private ListViewEx.ListViewEx lvConnections;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lblAvailConn;
        private System.Windows.Forms.ComboBox cmbDeviceType;
        private System.Windows.Forms.Button btnDeleteConnection;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label lblChangeType;
    }
}
