/*
 * Asks the current device for its memory card status and shows the reply as translated label and
 * value rows, filtered by a category list. RefreshContent clears the view, disables the controls
 * and sends either an SD or a CF status command, whichever fits the device. That command's reply
 * handler moves to the UI thread and stores the reply in _status. It then fills the category combo
 * and selects the first item, which fills the grid, and finally re-enables the buttons. The
 * category filter and the clipboard copy both read _status, so they only show the most recent
 * reply.
 */
namespace DRASAFEN.Dialogs.DLExplorer
{
    using DRASAFEN.NamedPipes;
    using DRASAFEN.Schemas;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CFCardControl : UserControl
    {
        private ComboBox _cmbStatusCategory;
        private Button _btnCFCardRefresh;
        private Button _btnCFCardCopyToClipboard;
        private DataGridView _dgvCFCardStatus;
        private DataGridViewTextBoxColumn information;
        private DataGridViewTextBoxColumn status;
        private Label lblPortSettings;
        private PictureBox pictureBox1;
        private IContainer components = null;
        /// <summary>
        /// Supplies the translations, the progress indicator and the current device. It is read by
        /// every request, reply and translation path.
        /// </summary>
        private DLExplorerForm _mainForm;
        /// <summary>
        /// Entries from the last reply, each read through its "category", "label" and "value" keys.
        /// It is null until the first reply arrives and is replaced whole on each reply.
        /// </summary>
        private XmlInfo _status;

        /// <summary>
        /// InitializeComponent does not touch _mainForm, so the form can be assigned after the
        /// controls are built.
        /// </summary>
        public CFCardControl(DLExplorerForm mainForm)
        {
            this.InitializeComponent();
            this._mainForm = mainForm;
        }

        /// <summary>
        /// Does nothing before the first reply. After an empty reply the loop adds nothing, and the
        /// length check below leaves the clipboard as it was.
        /// </summary>
        private void _btnCFCardCopyToClipboard_Click(object sender, EventArgs e)
        {
            string text = "";
            string lastCategory = "";
            if (this._status == null)
            {
                return;
            }
            foreach (XmlObject entry in this._status)
            {
                string category = entry.Get("category");
                string label = entry.Get("label");
                string value = entry.Get("value");
                // The copy uses the raw keys, not translated text. A category line is written only
                // when the category differs from the previous entry, so a category that reappears
                // later gets a second header. For example, two entries in one category give "cat",
                // then "\tlabel1\tvalue1", then "\tlabel2\tvalue2", each on its own line.
                if (category != lastCategory)
                {
                    text = text + category + Environment.NewLine;
                    lastCategory = category;
                }
                text = text + '\t' + label;
                text = text + '\t' + value;
                text = text + Environment.NewLine;
            }
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
        }

        /// <summary>
        /// Sends a new status request. The handler that answers re-enables this button.
        /// </summary>
        private void _btnCFCardRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshContent();
        }

        private void _CFCardControl_Load(object sender, EventArgs e)
        {
            // Until a non-empty status arrives, the category list, copy button and grid are
            // disabled. Refresh stays usable.
            this._SetControlsState(false);
        }

        /// <summary>
        /// Rebuilds the grid from scratch by scanning every entry in _status, translating each one
        /// and keeping only those whose category matches the combo. It relies on a reply handler
        /// having set _status before it assigned an index.
        /// </summary>
        private void _cmbStatusCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._dgvCFCardStatus.Rows.Clear();
            string category = "";
            string label = "";
            string value = "";
            foreach (XmlObject entry in this._status)
            {
                category = entry.Get("category");
                category = this._mainForm.Language.GetString(category);
                label = entry.Get("label");
                // These labels carry a prefix before a fixed key. Only the key is translated and
                // the prefix is kept. Any other label is translated as a whole.
                if (label.EndsWith("CFSTAT_FC_LBL1"))
                {
                    label = label.Replace("CFSTAT_FC_LBL1", this._mainForm.Language.GetString("CFSTAT_FC_LBL1"));
                }
                else if (label.EndsWith("CFSTAT_FC_LBL2"))
                {
                    label = label.Replace("CFSTAT_FC_LBL2", this._mainForm.Language.GetString("CFSTAT_FC_LBL2"));
                }
                else if (label.EndsWith("CFSTAT_FC_LBL3"))
                {
                    label = label.Replace("CFSTAT_FC_LBL3", this._mainForm.Language.GetString("CFSTAT_FC_LBL3"));
                }
                else
                {
                    label = this._mainForm.Language.GetString(label);
                }
                value = entry.Get("value");
                // Only values that contain a status key are translated. Other values, such as
                // plain numbers, are shown as received.
                if (value.Contains("CFSTAT_") || value.Contains("SDSTAT_"))
                {
                    value = this._mainForm.Language.GetString(value);
                }
                // The combo holds translated category names, so rows match on translated text. Two
                // categories that translate to the same text show together.
                if (this._cmbStatusCategory.Text == category)
                {
                    this._dgvCFCardStatus.Rows.Add(new object[] { label, value });
                }
            }
        }

        /// <summary>
        /// Shares the copy button with _SetControlsState, so whichever of the two runs last decides
        /// whether copy is enabled.
        /// </summary>
        private void _CommandButtonsState(bool state)
        {
            this._btnCFCardCopyToClipboard.Enabled = state;
            this._btnCFCardRefresh.Enabled = state;
        }

        /// <summary>
        /// Runs when the device answers a CF card status request. It may be raised off the UI
        /// thread, so it re-posts itself through BeginInvoke and does all its work on the UI
        /// thread.
        /// </summary>
        private void _OnGetCFCardStatusMessage(object sender, CommandEventArgs args)
        {
            // The combo is a child of this control, so checking it tells whether this call is on
            // the control's UI thread.
            if (!this._cmbStatusCategory.InvokeRequired)
            {
                this._status = args.Operation.Message.Info;
                if (this._status.Count > 0)
                {
                    this._SetControlsState(true);
                    foreach (XmlObject entry in this._status)
                    {
                        string category = entry.Get("category");
                        string item = this._mainForm.Language.GetString(category);
                        // Duplicates are checked on translated text, so the items follow the order
                        // in which categories first appear. Three entries in categories A, B, A
                        // give two items, A then B.
                        if (!this._cmbStatusCategory.Items.Contains(item))
                        {
                            this._cmbStatusCategory.Items.Add(item);
                        }
                    }
                    // Setting the index raises SelectedIndexChanged, which fills the grid with the
                    // first category. With an empty reply the combo stays empty, because
                    // RefreshContent cleared it.
                    this._cmbStatusCategory.SelectedIndex = 0;
                }
                ((OutboundCommand) sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(this._OnGetCFCardStatusMessage);
                // This also runs for an empty reply. Refresh and copy come back enabled while the
                // combo and grid stay disabled, and pressing copy then finds no text.
                this._CommandButtonsState(true);
                // Balances the StartProgress call in RefreshContent.
                this._mainForm.StopProgress();
            }
            else
            {
                // BeginInvoke queues the call and returns at once. The re-posted call gets the
                // same sender and args, so the cast to OutboundCommand still holds when it runs on
                // the UI thread.
                OnMessageDelegate method = new OnMessageDelegate(this._OnGetCFCardStatusMessage);
                base.BeginInvoke(method, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Handles the SD card status reply with the same steps as the CF handler. It reads the
        /// same entry keys, but detaches from its own command's event.
        /// </summary>
        private void _OnGetSDCardStatusMessage(object sender, CommandEventArgs args)
        {
            if (!this._cmbStatusCategory.InvokeRequired)
            {
                this._status = args.Operation.Message.Info;
                if (this._status.Count > 0)
                {
                    this._SetControlsState(true);
                    foreach (XmlObject entry in this._status)
                    {
                        string category = entry.Get("category");
                        string item = this._mainForm.Language.GetString(category);
                        if (!this._cmbStatusCategory.Items.Contains(item))
                        {
                            this._cmbStatusCategory.Items.Add(item);
                        }
                    }
                    this._cmbStatusCategory.SelectedIndex = 0;
                }
                ((OutboundCommand) sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(this._OnGetSDCardStatusMessage);
                this._CommandButtonsState(true);
                this._mainForm.StopProgress();
            }
            else
            {
                OnMessageDelegate method = new OnMessageDelegate(this._OnGetSDCardStatusMessage);
                base.BeginInvoke(method, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then calls the base class, which
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The combo is a drop-down list, so a user can only pick
        /// categories a reply added. The grid is read-only and its columns cannot be sorted, so
        /// rows keep the order of the reply. The English texts set here are replaced by UpdateUI.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this._cmbStatusCategory = new ComboBox();
            this._btnCFCardRefresh = new Button();
            this._btnCFCardCopyToClipboard = new Button();
            this._dgvCFCardStatus = new DataGridView();
            this.information = new DataGridViewTextBoxColumn();
            this.status = new DataGridViewTextBoxColumn();
            this.lblPortSettings = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize) this._dgvCFCardStatus).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this._cmbStatusCategory.BackColor = Color.White;
            this._cmbStatusCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cmbStatusCategory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this._cmbStatusCategory.ForeColor = Color.Black;
            this._cmbStatusCategory.FormattingEnabled = true;
            this._cmbStatusCategory.Location = new Point(0x23, 0x29);
            this._cmbStatusCategory.Name = "_cmbStatusCategory";
            this._cmbStatusCategory.Size = new Size(0x95, 0x15);
            this._cmbStatusCategory.TabIndex = 40;
            this._cmbStatusCategory.SelectedIndexChanged += new EventHandler(this._cmbStatusCategory_SelectedIndexChanged);
            this._btnCFCardRefresh.BackColor = Color.Gray;
            this._btnCFCardRefresh.FlatStyle = FlatStyle.Flat;
            this._btnCFCardRefresh.ForeColor = Color.White;
            this._btnCFCardRefresh.Location = new Point(190, 0x29);
            this._btnCFCardRefresh.Name = "_btnCFCardRefresh";
            this._btnCFCardRefresh.Size = new Size(0x4b, 0x17);
            this._btnCFCardRefresh.TabIndex = 0x29;
            this._btnCFCardRefresh.Text = "Refresh";
            this._btnCFCardRefresh.UseVisualStyleBackColor = false;
            this._btnCFCardRefresh.Click += new EventHandler(this._btnCFCardRefresh_Click);
            this._btnCFCardCopyToClipboard.BackColor = Color.Gray;
            this._btnCFCardCopyToClipboard.FlatStyle = FlatStyle.Flat;
            this._btnCFCardCopyToClipboard.ForeColor = Color.White;
            this._btnCFCardCopyToClipboard.Location = new Point(0x180, 0x29);
            this._btnCFCardCopyToClipboard.Name = "_btnCFCardCopyToClipboard";
            this._btnCFCardCopyToClipboard.Size = new Size(0xb5, 0x17);
            this._btnCFCardCopyToClipboard.TabIndex = 0x2a;
            this._btnCFCardCopyToClipboard.Text = "Copy to clipboard";
            this._btnCFCardCopyToClipboard.UseVisualStyleBackColor = false;
            this._btnCFCardCopyToClipboard.Click += new EventHandler(this._btnCFCardCopyToClipboard_Click);
            this._dgvCFCardStatus.AllowUserToAddRows = false;
            this._dgvCFCardStatus.AllowUserToDeleteRows = false;
            this._dgvCFCardStatus.AllowUserToOrderColumns = true;
            this._dgvCFCardStatus.AllowUserToResizeColumns = false;
            this._dgvCFCardStatus.AllowUserToResizeRows = false;
            this._dgvCFCardStatus.BackgroundColor = Color.White;
            this._dgvCFCardStatus.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.White;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeadersStyle.ForeColor = Color.Gray;
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this._dgvCFCardStatus.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this._dgvCFCardStatus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvCFCardStatus.Columns.AddRange(new DataGridViewColumn[] { this.information, this.status });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = Color.Gray;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this._dgvCFCardStatus.DefaultCellStyle = defaultCellStyle;
            this._dgvCFCardStatus.GridColor = Color.FromArgb(250, 250, 250);
            this._dgvCFCardStatus.Location = new Point(0x23, 70);
            this._dgvCFCardStatus.MultiSelect = false;
            this._dgvCFCardStatus.Name = "_dgvCFCardStatus";
            this._dgvCFCardStatus.ReadOnly = true;
            this._dgvCFCardStatus.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.White;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeadersStyle.ForeColor = Color.Gray;
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this._dgvCFCardStatus.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this._dgvCFCardStatus.RowHeadersVisible = false;
            this._dgvCFCardStatus.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.ForeColor = Color.Gray;
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this._dgvCFCardStatus.RowTemplate.ReadOnly = true;
            this._dgvCFCardStatus.RowTemplate.Resizable = DataGridViewTriState.False;
            this._dgvCFCardStatus.ScrollBars = ScrollBars.Vertical;
            this._dgvCFCardStatus.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dgvCFCardStatus.ShowEditingIcon = false;
            this._dgvCFCardStatus.Size = new Size(530, 0xd7);
            this._dgvCFCardStatus.TabIndex = 0x2b;
            this.information.HeaderText = "Information";
            this.information.Name = "information";
            this.information.ReadOnly = true;
            this.information.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.information.Width = 300;
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.status.Width = 400;
            this.lblPortSettings.AutoSize = true;
            this.lblPortSettings.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.lblPortSettings.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPortSettings.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lblPortSettings.Location = new Point(0xf3, 10);
            this.lblPortSettings.Name = "lblPortSettings";
            this.lblPortSettings.Size = new Size(0x6f, 0x10);
            this.lblPortSettings.TabIndex = 0x47;
            this.lblPortSettings.Text = "CF Card Status";
            this.pictureBox1.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(0x16, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x228, 0x19);
            this.pictureBox1.TabIndex = 70;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xe7, 0xe7, 0xe7);
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.lblPortSettings);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this._dgvCFCardStatus);
            base.Controls.Add(this._btnCFCardCopyToClipboard);
            base.Controls.Add(this._btnCFCardRefresh);
            base.Controls.Add(this._cmbStatusCategory);
            base.Name = "CFCardControl";
            base.Size = new Size(0x256, 300);
            base.Load += new EventHandler(this._CFCardControl_Load);
            ((ISupportInitialize) this._dgvCFCardStatus).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void RefreshContent()
        {
            // Both buttons stay disabled until the reply handler re-enables them and stops the
            // progress indicator. Clearing the combo and the grid keeps the old status from mixing
            // with the new one; they stay disabled until a non-empty status arrives.
            this._mainForm.StartProgress();
            this._CommandButtonsState(false);
            this._SetControlsState(false);
            this._cmbStatusCategory.Items.Clear();
            this._dgvCFCardStatus.Rows.Clear();
            // The device is read once and handed to the command, so the reply belongs to the
            // device that was current when the request was sent.
            string currentDevice = this._mainForm.GetCurrentDevice();
            // SD and CF requests go to separate handlers. Each handler detaches only from its own
            // command's event.
            if (this._mainForm.IsCurrentDeviceSPANSE())
            {
                GetSDCardStatusCommand command = new GetSDCardStatusCommand(currentDevice);
                command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(this._OnGetSDCardStatusMessage);
                command.Send();
            }
            else
            {
                GetCFCardStatusCommand command = new GetCFCardStatusCommand(currentDevice);
                command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(this._OnGetCFCardStatusMessage);
                command.Send();
            }
        }

        /// <summary>
        /// Recolors only the heading strip, its label and the two buttons. The grid and combo keep
        /// the colors set in InitializeComponent.
        /// </summary>
        public void SetColorScheme(ColorScheme clrScheme)
        {
            this.lblPortSettings.BackColor = clrScheme.clrHeadingBkColor;
            this.lblPortSettings.ForeColor = clrScheme.clrMainFontColor;
            this._btnCFCardRefresh.BackColor = this._btnCFCardCopyToClipboard.BackColor = clrScheme.clrBtnBkColor;
            this._btnCFCardRefresh.ForeColor = this._btnCFCardCopyToClipboard.ForeColor = clrScheme.clrBtnTextColor;
            this.pictureBox1.BackColor = clrScheme.clrHeadingBkColor;
        }

        /// <summary>
        /// Turns on or off the parts that only make sense with data. Refresh is left out, so a new
        /// request is always possible once the buttons are re-enabled.
        /// </summary>
        private void _SetControlsState(bool state)
        {
            this._cmbStatusCategory.Enabled = state;
            this._btnCFCardCopyToClipboard.Enabled = state;
            this._dgvCFCardStatus.Enabled = state;
        }

        /// <summary>
        /// Translation keys are the controls' Name values, for example "_btnCFCardRefresh". The
        /// grid has two columns, so its headers use "_dgvCFCardStatusCol0" for Information and
        /// "_dgvCFCardStatusCol1" for Status.
        /// </summary>
        public void UpdateUI()
        {
            this._btnCFCardRefresh.Text = this._mainForm.Language.GetString(this._btnCFCardRefresh.Name);
            this._btnCFCardCopyToClipboard.Text = this._mainForm.Language.GetString(this._btnCFCardCopyToClipboard.Name);
            for (int i = 0; i < this._dgvCFCardStatus.Columns.Count; i++)
            {
                // Header text is looked up by column index, as "_dgvCFCardStatusCol0",
                // "_dgvCFCardStatusCol1" and so on.
                this._dgvCFCardStatus.Columns[i].HeaderText = this._mainForm.Language.GetString("_dgvCFCardStatusCol" + i);
            }
            this._btnCFCardRefresh.Text = this._mainForm.Language.GetString(this._btnCFCardRefresh.Name);
            this._btnCFCardCopyToClipboard.Text = this._mainForm.Language.GetString(this._btnCFCardCopyToClipboard.Name);
        }

        /// <summary>
        /// Same signature as the reply handlers, so BeginInvoke can re-post them to the UI thread.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
    }
}
