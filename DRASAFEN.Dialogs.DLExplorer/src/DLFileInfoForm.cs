/*
 * Shows the details of one stored log file in a dialog, fetched from the device currently selected
 * in the owning explorer form. The constructor takes its caption strings from the explorer form's
 * Language and stores the file name, but sends nothing. On Load the form builds a
 * GetDLFileInfoCommand for the current device, subscribes to its reply and sends the name. The
 * reply handler moves to the UI thread if needed, fills in the labels and the contents box, then
 * unsubscribes. SetColorScheme only recolours controls and does not depend on the request.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DRASAFEN.Schemas;
using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Dialog showing one stored log file's details, filled in when the receiver answers a
    /// file-info request sent on Load.
    /// </summary>
    public class DLFileInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Same signature as the reply handler, so a reply that arrives off the UI thread can be
        /// posted back to it with BeginInvoke.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _btnFileInfoOK;
        private System.Windows.Forms.Label _lblFileInfoTitle;
        private System.Windows.Forms.Label _txtFileInfoName;
        private System.Windows.Forms.Label _lblFileInfoName;
        private System.Windows.Forms.Label _txtFileInfoType;
        private System.Windows.Forms.Label _lblFileInfoType;
        private System.Windows.Forms.Label _txtFileInfoSize;
        private System.Windows.Forms.Label _lblFileInfoSize;
        private System.Windows.Forms.Label _txtFileInfoMinSats;
        private System.Windows.Forms.Label _lblFileInfoMinSats;
        private System.Windows.Forms.Label _txtFileInfoModified;
        private System.Windows.Forms.Label _lblFileInfoModified;
        private System.Windows.Forms.Label _txtFileInfoFirstLog;
        private System.Windows.Forms.Label _lblFileInfoFirstLog;
        private System.Windows.Forms.Label _txtFileInfoFirstLogGPS;
        private System.Windows.Forms.Label _txtFileInfoLastLogGPS;
        private System.Windows.Forms.Label _txtFileInfoLastLog;
        private System.Windows.Forms.Label _lblFileInfoLastLog;
        private System.Windows.Forms.Label _lblFileInfoDetails;
        private System.Windows.Forms.TextBox _txtFileInfoDetails;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// The owning explorer form supplies the language strings and the current device. It is set
        /// by the constructor, and later methods use it without a null check.
        /// </summary>
        private DLExplorerForm _mainForm = null;

        /// <summary>
        /// Releases the designer container only on an explicit Dispose, not from the finalizer
        /// path, then lets the base Form free its controls and window handle.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The value labels are children of groupBox1, so their Locations are
        /// relative to it, while the caption labels sit on the form. For example, the name value at
        /// group y 25 plus the group's y of 9 gives form y 34, which lines up with the "Name:"
        /// caption at form y 34. The Load handler is wired here; removing that line means no
        /// request is ever sent.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnFileInfoOK = new System.Windows.Forms.Button();
            this._lblFileInfoTitle = new System.Windows.Forms.Label();
            this._txtFileInfoName = new System.Windows.Forms.Label();
            this._lblFileInfoName = new System.Windows.Forms.Label();
            this._txtFileInfoType = new System.Windows.Forms.Label();
            this._lblFileInfoType = new System.Windows.Forms.Label();
            this._txtFileInfoSize = new System.Windows.Forms.Label();
            this._lblFileInfoSize = new System.Windows.Forms.Label();
            this._txtFileInfoMinSats = new System.Windows.Forms.Label();
            this._lblFileInfoMinSats = new System.Windows.Forms.Label();
            this._txtFileInfoModified = new System.Windows.Forms.Label();
            this._lblFileInfoModified = new System.Windows.Forms.Label();
            this._txtFileInfoFirstLog = new System.Windows.Forms.Label();
            this._lblFileInfoFirstLog = new System.Windows.Forms.Label();
            this._txtFileInfoFirstLogGPS = new System.Windows.Forms.Label();
            this._txtFileInfoLastLogGPS = new System.Windows.Forms.Label();
            this._txtFileInfoLastLog = new System.Windows.Forms.Label();
            this._lblFileInfoLastLog = new System.Windows.Forms.Label();
            this._lblFileInfoDetails = new System.Windows.Forms.Label();
            this._txtFileInfoDetails = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnFileInfoOK
            // 
            this._btnFileInfoOK.BackColor = System.Drawing.Color.Gray;
            this._btnFileInfoOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnFileInfoOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFileInfoOK.ForeColor = System.Drawing.Color.White;
            this._btnFileInfoOK.Location = new System.Drawing.Point(330, 332);
            this._btnFileInfoOK.Name = "_btnFileInfoOK";
            this._btnFileInfoOK.Size = new System.Drawing.Size(75, 23);
            this._btnFileInfoOK.TabIndex = 72;
            this._btnFileInfoOK.Text = "OK";
            this._btnFileInfoOK.UseVisualStyleBackColor = false;
            // 
            // _lblFileInfoTitle
            // 
            this._lblFileInfoTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoTitle.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoTitle.Location = new System.Drawing.Point(6, 9);
            this._lblFileInfoTitle.Name = "_lblFileInfoTitle";
            this._lblFileInfoTitle.Size = new System.Drawing.Size(289, 16);
            this._lblFileInfoTitle.TabIndex = 73;
            this._lblFileInfoTitle.Text = "File Details";
            this._lblFileInfoTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._lblFileInfoTitle.Visible = false;
            // 
            // _txtFileInfoName
            // 
            this._txtFileInfoName.AutoEllipsis = true;
            this._txtFileInfoName.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoName.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoName.Location = new System.Drawing.Point(110, 25);
            this._txtFileInfoName.Name = "_txtFileInfoName";
            this._txtFileInfoName.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoName.TabIndex = 75;
            // 
            // _lblFileInfoName
            // 
            this._lblFileInfoName.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoName.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoName.Location = new System.Drawing.Point(10, 34);
            this._lblFileInfoName.Name = "_lblFileInfoName";
            this._lblFileInfoName.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoName.TabIndex = 74;
            this._lblFileInfoName.Text = "Name:";
            this._lblFileInfoName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtFileInfoType
            // 
            this._txtFileInfoType.AutoEllipsis = true;
            this._txtFileInfoType.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoType.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoType.Location = new System.Drawing.Point(110, 51);
            this._txtFileInfoType.Name = "_txtFileInfoType";
            this._txtFileInfoType.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoType.TabIndex = 77;
            // 
            // _lblFileInfoType
            // 
            this._lblFileInfoType.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoType.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoType.Location = new System.Drawing.Point(10, 60);
            this._lblFileInfoType.Name = "_lblFileInfoType";
            this._lblFileInfoType.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoType.TabIndex = 76;
            this._lblFileInfoType.Text = "Type:";
            this._lblFileInfoType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtFileInfoSize
            // 
            this._txtFileInfoSize.AutoEllipsis = true;
            this._txtFileInfoSize.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoSize.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoSize.Location = new System.Drawing.Point(110, 77);
            this._txtFileInfoSize.Name = "_txtFileInfoSize";
            this._txtFileInfoSize.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoSize.TabIndex = 79;
            // 
            // _lblFileInfoSize
            // 
            this._lblFileInfoSize.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoSize.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoSize.Location = new System.Drawing.Point(10, 86);
            this._lblFileInfoSize.Name = "_lblFileInfoSize";
            this._lblFileInfoSize.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoSize.TabIndex = 78;
            this._lblFileInfoSize.Text = "Size:";
            this._lblFileInfoSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtFileInfoMinSats
            // 
            this._txtFileInfoMinSats.AutoEllipsis = true;
            this._txtFileInfoMinSats.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoMinSats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoMinSats.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoMinSats.Location = new System.Drawing.Point(110, 103);
            this._txtFileInfoMinSats.Name = "_txtFileInfoMinSats";
            this._txtFileInfoMinSats.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoMinSats.TabIndex = 81;
            // 
            // _lblFileInfoMinSats
            // 
            this._lblFileInfoMinSats.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoMinSats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoMinSats.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoMinSats.Location = new System.Drawing.Point(10, 112);
            this._lblFileInfoMinSats.Name = "_lblFileInfoMinSats";
            this._lblFileInfoMinSats.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoMinSats.TabIndex = 80;
            this._lblFileInfoMinSats.Text = "Min Sats:";
            this._lblFileInfoMinSats.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtFileInfoModified
            // 
            this._txtFileInfoModified.AutoEllipsis = true;
            this._txtFileInfoModified.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoModified.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoModified.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoModified.Location = new System.Drawing.Point(110, 129);
            this._txtFileInfoModified.Name = "_txtFileInfoModified";
            this._txtFileInfoModified.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoModified.TabIndex = 83;
            // 
            // _lblFileInfoModified
            // 
            this._lblFileInfoModified.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoModified.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoModified.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoModified.Location = new System.Drawing.Point(10, 138);
            this._lblFileInfoModified.Name = "_lblFileInfoModified";
            this._lblFileInfoModified.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoModified.TabIndex = 82;
            this._lblFileInfoModified.Text = "Modified:";
            this._lblFileInfoModified.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtFileInfoFirstLog
            // 
            this._txtFileInfoFirstLog.AutoEllipsis = true;
            this._txtFileInfoFirstLog.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoFirstLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoFirstLog.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoFirstLog.Location = new System.Drawing.Point(110, 155);
            this._txtFileInfoFirstLog.Name = "_txtFileInfoFirstLog";
            this._txtFileInfoFirstLog.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoFirstLog.TabIndex = 85;
            // 
            // _lblFileInfoFirstLog
            // 
            this._lblFileInfoFirstLog.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoFirstLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoFirstLog.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoFirstLog.Location = new System.Drawing.Point(10, 164);
            this._lblFileInfoFirstLog.Name = "_lblFileInfoFirstLog";
            this._lblFileInfoFirstLog.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoFirstLog.TabIndex = 84;
            this._lblFileInfoFirstLog.Text = "First Log:";
            this._lblFileInfoFirstLog.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtFileInfoFirstLogGPS
            // 
            this._txtFileInfoFirstLogGPS.AutoEllipsis = true;
            this._txtFileInfoFirstLogGPS.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoFirstLogGPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoFirstLogGPS.ForeColor = System.Drawing.Color.White;
            this._txtFileInfoFirstLogGPS.Location = new System.Drawing.Point(110, 168);
            this._txtFileInfoFirstLogGPS.Name = "_txtFileInfoFirstLogGPS";
            this._txtFileInfoFirstLogGPS.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoFirstLogGPS.TabIndex = 86;
            // 
            // _txtFileInfoLastLogGPS
            // 
            this._txtFileInfoLastLogGPS.AutoEllipsis = true;
            this._txtFileInfoLastLogGPS.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoLastLogGPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoLastLogGPS.ForeColor = System.Drawing.Color.White;
            this._txtFileInfoLastLogGPS.Location = new System.Drawing.Point(110, 201);
            this._txtFileInfoLastLogGPS.Name = "_txtFileInfoLastLogGPS";
            this._txtFileInfoLastLogGPS.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoLastLogGPS.TabIndex = 89;
            // 
            // _txtFileInfoLastLog
            // 
            this._txtFileInfoLastLog.AutoEllipsis = true;
            this._txtFileInfoLastLog.BackColor = System.Drawing.Color.Transparent;
            this._txtFileInfoLastLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFileInfoLastLog.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoLastLog.Location = new System.Drawing.Point(110, 188);
            this._txtFileInfoLastLog.Name = "_txtFileInfoLastLog";
            this._txtFileInfoLastLog.Size = new System.Drawing.Size(166, 13);
            this._txtFileInfoLastLog.TabIndex = 88;
            // 
            // _lblFileInfoLastLog
            // 
            this._lblFileInfoLastLog.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoLastLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoLastLog.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoLastLog.Location = new System.Drawing.Point(10, 197);
            this._lblFileInfoLastLog.Name = "_lblFileInfoLastLog";
            this._lblFileInfoLastLog.Size = new System.Drawing.Size(88, 13);
            this._lblFileInfoLastLog.TabIndex = 87;
            this._lblFileInfoLastLog.Text = "Last Log:";
            this._lblFileInfoLastLog.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lblFileInfoDetails
            // 
            this._lblFileInfoDetails.BackColor = System.Drawing.Color.Transparent;
            this._lblFileInfoDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFileInfoDetails.ForeColor = System.Drawing.Color.Black;
            this._lblFileInfoDetails.Location = new System.Drawing.Point(10, 235);
            this._lblFileInfoDetails.Name = "_lblFileInfoDetails";
            this._lblFileInfoDetails.Size = new System.Drawing.Size(88, 17);
            this._lblFileInfoDetails.TabIndex = 90;
            this._lblFileInfoDetails.Text = "File Contains:";
            this._lblFileInfoDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtFileInfoDetails
            // 
            this._txtFileInfoDetails.BackColor = System.Drawing.Color.White;
            this._txtFileInfoDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFileInfoDetails.ForeColor = System.Drawing.Color.Black;
            this._txtFileInfoDetails.Location = new System.Drawing.Point(113, 236);
            this._txtFileInfoDetails.Multiline = true;
            this._txtFileInfoDetails.Name = "_txtFileInfoDetails";
            this._txtFileInfoDetails.ReadOnly = true;
            this._txtFileInfoDetails.Size = new System.Drawing.Size(279, 80);
            this._txtFileInfoDetails.TabIndex = 91;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this._txtFileInfoLastLogGPS);
            this.groupBox1.Controls.Add(this._txtFileInfoLastLog);
            this.groupBox1.Controls.Add(this._txtFileInfoFirstLogGPS);
            this.groupBox1.Controls.Add(this._txtFileInfoFirstLog);
            this.groupBox1.Controls.Add(this._txtFileInfoModified);
            this.groupBox1.Controls.Add(this._txtFileInfoMinSats);
            this.groupBox1.Controls.Add(this._txtFileInfoSize);
            this.groupBox1.Controls.Add(this._txtFileInfoType);
            this.groupBox1.Controls.Add(this._txtFileInfoName);
            this.groupBox1.Location = new System.Drawing.Point(6, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 316);
            this.groupBox1.TabIndex = 92;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Details";
            // 
            // DLFileInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(410, 362);
            this.Controls.Add(this._txtFileInfoDetails);
            this.Controls.Add(this._lblFileInfoDetails);
            this.Controls.Add(this._lblFileInfoLastLog);
            this.Controls.Add(this._lblFileInfoFirstLog);
            this.Controls.Add(this._lblFileInfoModified);
            this.Controls.Add(this._lblFileInfoMinSats);
            this.Controls.Add(this._lblFileInfoSize);
            this.Controls.Add(this._lblFileInfoType);
            this.Controls.Add(this._lblFileInfoName);
            this.Controls.Add(this._btnFileInfoOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._lblFileInfoTitle);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLFileInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DLFileInfoForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        /// <summary>
        /// Set once by the constructor and sent as the "value" parameter of the request.
        /// </summary>
        private string _filename = "";

        /// <summary>
        /// Construction only prepares the captions and the file name. Contact with the device waits
        /// until Load, so the dialog can be built before it is shown.
        /// </summary>
        public DLFileInfoForm(DLExplorerForm mainForm, string filename) : base ()
        {
            InitializeComponent();

            _mainForm = mainForm;

            // The control's Name is the language lookup key, so renaming a control in the designer
            // changes which string it gets. mainForm must be non-null here.
            _lblFileInfoTitle.Text = _mainForm.Language.GetString(_lblFileInfoTitle.Name);
            _lblFileInfoName.Text = _mainForm.Language.GetString(_lblFileInfoName.Name);
            _lblFileInfoType.Text = _mainForm.Language.GetString(_lblFileInfoType.Name);
            _lblFileInfoSize.Text = _mainForm.Language.GetString(_lblFileInfoSize.Name);
            _lblFileInfoMinSats.Text = _mainForm.Language.GetString(_lblFileInfoMinSats.Name);

            _lblFileInfoModified.Text = _mainForm.Language.GetString(_lblFileInfoModified.Name);
            _lblFileInfoFirstLog.Text = _mainForm.Language.GetString(_lblFileInfoFirstLog.Name);
            _lblFileInfoLastLog.Text = _mainForm.Language.GetString(_lblFileInfoLastLog.Name);
            _lblFileInfoDetails.Text = _mainForm.Language.GetString(_lblFileInfoDetails.Name);

            // The button keeps the DialogResult.OK set in the designer, so clicking it closes a
            // dialog shown with ShowDialog whatever its localized text.
            _btnFileInfoOK.Text = _mainForm.Language.GetString(_btnFileInfoOK.Name);

            // Store the filename...
            _filename = filename;
        }

        /// <summary>
        /// The request is sent from Load rather than the constructor because the window handle
        /// exists by then, and BeginInvoke needs it to post the reply.
        /// </summary>
        private void DLFileInfoForm_Load(object sender, System.EventArgs e)
        {
            // The device is read when the form loads, not when it is constructed. If the selection
            // changes in between, the request goes to the device that is current at Load.
            string device = _mainForm.GetCurrentDevice();

            // Listen for the file info result on a separate instance of the command
            // rather than the main form's handler, so that the details are shown on
            // this form.
            GetDLFileInfoCommand cmd = new GetDLFileInfoCommand(device);
            // Subscribe before Send so a fast reply is not missed.
            cmd.RaiseCommandEvent += new System.EventHandler<CommandEventArgs>(_OnGetDLFileInfoMessage);

            // The stored name is sent as is; the receiver finds the file by this value.
            cmd.Operation.Command.Params.AddItem("value", _filename);
            cmd.Send();
        }

        /// <summary>
        /// The sender must be an OutboundCommand or the casts below throw. All reply data is read
        /// by key from args.Operation.Message.FileInfo.
        /// </summary>
        private void _OnGetDLFileInfoMessage(object sender, CommandEventArgs args)
        {
            // A reply that comes after the dialog has closed has no window to show it in, and
            // only unsubscribes.
            if (IsDisposed || !IsHandleCreated)
            {
                ((OutboundCommand)sender).RaiseCommandEvent -= new System.EventHandler<CommandEventArgs>(_OnGetDLFileInfoMessage);
                // Returning here leaves every control untouched, because none of them can be
                // updated once the form is gone.
                return;
            }
            // When the reply arrives on another thread it is re-posted unchanged, and the second
            // pass runs here. Only that pass unsubscribes, using a new delegate equal to this one
            // by target and method.
            if(this._txtFileInfoDetails.InvokeRequired == false)
            {
                // The keys read below must match the ones the receiver puts in its reply.
                XmlObject fileInfo = args.Operation.Message.FileInfo;

                bool isDebugLog = false;

                string filename = fileInfo.Get("filename");
                
                // This is an exact, case-sensitive match. A debug log shows only name, type and
                // size, and every other field stays blank.
                if(filename == "debuglog.bin")
                {
                    isDebugLog = true;
                }

                // The size is read as an int and used in two ways: as a short human-readable form
                // and as an exact byte count.
                int fileSize = fileInfo.GetInt32("sizeBytes");
                string fileShortSize = DLFileUtils.BytesToShortSize(fileSize);
                // For example, 1234567 becomes "1,234,567 bytes" under an English culture. The
                // separator follows the current culture.
                string fileLongSize = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:N0}", fileSize) + " bytes";
                // If the short form is S, a size of 1234567 gives "S (1,234,567 bytes)" under an
                // English culture.
                string size = fileShortSize + " (" + fileLongSize + ")";

                _txtFileInfoName.Text = filename;
                
                if(isDebugLog == true)
                {    
                    // The type depends only on the name check above, and these two words are fixed
                    // English rather than language lookups.
                    _txtFileInfoType.Text = "Debug";    
                }
                else
                {
                    _txtFileInfoType.Text = "Log";    
                }

                _txtFileInfoSize.Text = size;


                // Everything in this block applies to normal logs only, so a debug log leaves
                // these labels and the contents box empty.
                if(isDebugLog == false)
                {
                    int startGPSWeek = fileInfo.GetInt32("startGPSWeek");
                    // Integer division drops the sub-second part, so 345678901 ms becomes 345678
                    // s.
                    int startGPSSeconds = fileInfo.GetInt32("startGPSmSec")/1000;
                    // For example, week 2100 with 345678901 ms shows "(Week 2100, Seconds
                    // 345678)".
                    string firstLogGPS = "(Week " + startGPSWeek + ", Seconds " + startGPSSeconds + ")";

                    int endGPSWeek = fileInfo.GetInt32("endGPSWeek");
                    // The end time is truncated to whole seconds in the same way as the start
                    // time.
                    int endGPSSeconds = fileInfo.GetInt32("endGPSmSec")/1000;
                    string lastLogGPS = "(Week " + fileInfo.Get("endGPSWeek") + ", Seconds " + endGPSSeconds + ")";

                    // The truncated seconds are what get converted, so both shown times drop their
                    // fractions. ToString without a format uses the current culture's default date
                    // and time pattern.
                    string firstLog = DLFileUtils.GPSToLocalDateTime(startGPSWeek, startGPSSeconds).ToString();
                    string lastLog = DLFileUtils.GPSToLocalDateTime(endGPSWeek, endGPSSeconds).ToString();


                    // The satellite count is shown as the raw reply text, with no parsing.
                    _txtFileInfoMinSats.Text = fileInfo.Get("minSats");
                    // Modified shows the last log time; the reply carries no separate value for
                    // it.
                    _txtFileInfoModified.Text = lastLog;
                    _txtFileInfoFirstLog.Text = firstLog;
                    _txtFileInfoFirstLogGPS.Text = firstLogGPS;
                    _txtFileInfoLastLog.Text = lastLog;
                    _txtFileInfoLastLogGPS.Text = lastLogGPS;

                    // Convert.ToBoolean accepts "true" or "false" in any case and turns null into
                    // false. Any other text throws FormatException before anything is appended.
                    bool hasSatelliteRangeInfo = System.Convert.ToBoolean(fileInfo.Get("satRangeInfo"));
                    bool hasRawEphemeris = System.Convert.ToBoolean(fileInfo.Get("rawEphemeris"));   
                    bool hasAlmanacInfo = System.Convert.ToBoolean(fileInfo.Get("almanac"));   
                    bool hasIonosphericInfo = System.Convert.ToBoolean(fileInfo.Get("ionospheric"));   
                    bool hasBestPosRTK = System.Convert.ToBoolean(fileInfo.Get("bestPosRTK"));   

                    // Lines are appended in this fixed order and the box is never cleared, so a
                    // second reply would add duplicate lines.
                    if(hasSatelliteRangeInfo == true)
                    {
                        // Each contents line is looked up by a fixed language key, and the
                        // appended "\r\n" puts every entry on its own line in the multiline box.
                        string satelliteRangeMessage = _mainForm.Language.GetString("FileInfoHasSatRangeInfo");
                        _txtFileInfoDetails.AppendText(satelliteRangeMessage + "\r\n");
                    }

                    if(hasRawEphemeris == true)
                    {
                        string rawEphemerisMessage = _mainForm.Language.GetString("FileInfoHasRawEphemeris");
                        _txtFileInfoDetails.AppendText(rawEphemerisMessage + "\r\n");
                    }

                    if(hasAlmanacInfo == true)
                    {
                        string almanacMessage = _mainForm.Language.GetString("FileInfoHasAlmanac");
                        _txtFileInfoDetails.AppendText(almanacMessage + "\r\n");
                    }

                    if(hasIonosphericInfo == true)
                    {
                        string ionosphericMessage = _mainForm.Language.GetString("FileInfoHasIonospheric");
                        _txtFileInfoDetails.AppendText(ionosphericMessage + "\r\n");
                    }

                    if(hasBestPosRTK == true)
                    {
                        string bestPosRTKMessage = _mainForm.Language.GetString("FileInfoHasBestPosRTK");
                        _txtFileInfoDetails.AppendText(bestPosRTKMessage + "\r\n");
                    }
                }

                // Cleanup...
                ((OutboundCommand)sender).RaiseCommandEvent -= new System.EventHandler<CommandEventArgs>(_OnGetDLFileInfoMessage);
            }
            else
            {
                // The delegate points back at this same method, so the posted call takes the
                // UI-thread branch. BeginInvoke needs the window handle, which the check at the
                // top has already confirmed.
                OnMessageDelegate del = new OnMessageDelegate(_OnGetDLFileInfoMessage);
                // This is non-blocking, so the sending thread does not wait for the UI.
                this.BeginInvoke(del, new object[] {sender, args});
            }
        }

        /// <summary>
        /// The details box takes the form background so it blends in. Every label, including the
        /// two GPS-time lines the designer sets to White, gets the one label text colour.
        /// </summary>
        public void SetColorScheme(ColorScheme clrScheme)
        {
            // The chained assignment gives the form and the details box the same background
            // colour.
            this.BackColor = this._txtFileInfoDetails.BackColor = clrScheme.clrMainBkColor;

            // The button's designer settings, flat style with the visual-style background turned
            // off, are what let these scheme colours show.
            this._btnFileInfoOK.BackColor = clrScheme.clrBtnBkColor; 
            this._btnFileInfoOK.ForeColor = clrScheme.clrBtnTextColor; 

            // Every control in this chain gets the single label colour. The title label and the
            // group box are not listed, so they keep their designer colours.
            this._lblFileInfoName.ForeColor = 
            this._lblFileInfoType.ForeColor = 
            this._lblFileInfoSize.ForeColor = 
            this._lblFileInfoMinSats.ForeColor = 
            this._lblFileInfoModified.ForeColor = 
            this._lblFileInfoFirstLog.ForeColor = 
            this._lblFileInfoLastLog.ForeColor = 
            this._lblFileInfoDetails.ForeColor = 
            this._txtFileInfoName.ForeColor = 
            this._txtFileInfoType.ForeColor = 
            this._txtFileInfoSize.ForeColor = 
            this._txtFileInfoMinSats.ForeColor = 
            this._txtFileInfoModified.ForeColor = 
            this._txtFileInfoFirstLog.ForeColor = 
            this._txtFileInfoFirstLogGPS.ForeColor = 
            this._txtFileInfoLastLog.ForeColor = 
            this._txtFileInfoLastLogGPS.ForeColor = 
            this._txtFileInfoDetails.ForeColor = clrScheme.clrLblTextColor;
        }
    }
}
