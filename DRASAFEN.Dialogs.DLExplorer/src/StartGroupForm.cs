/*
 * Asks for a port and a log file name before a group is started, and exposes the choices through
 * Port and Filename. The constructor sets each label's text from the main form's Language object,
 * keyed by the control's name. It fills the name box with the group name and selects the first
 * port. Start turns the typed name into an upper-case name of up to eight characters with a .PDC
 * extension. It then rejects that name if it is in the existing-file list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer {
    public partial class StartGroupForm : Form {
        #region DECLARATIONS
        DLExplorerForm _mainForm;

        string _port                        = "";
        /// <summary>
        /// This stays null until Start is clicked, and after a rejected name it holds that rejected
        /// value, so read it only after an OK result.
        /// </summary>
        string _filename;
        /// <summary>
        /// The constructor replaces this with its argument. Contains compares exact strings, so
        /// entries must be upper-case NAME.PDC to match.
        /// </summary>
        List<string> _existingFiles         = new List<string>();

        public string Port {
            get { return _port; }
        }
        public string Filename {
            get { return _filename; }
        }
        #endregion

        #region CONSTRUCTOR
        public StartGroupForm(DLExplorerForm mainForm, string groupName, List<string> existingFiles) {
            InitializeComponent();

            _mainForm = mainForm;

            _existingFiles = existingFiles;

            // Language Support
            this._lblStartGroupTitle.Text           = _mainForm.Language.GetString(_lblStartGroupTitle.Name);
            this._lblStartGroupBlurb.Text           = _mainForm.Language.GetString(_lblStartGroupBlurb.Name);
            this._lblStartGroupPort.Text            = _mainForm.Language.GetString(_lblStartGroupPort.Name);
            this._lblStartGroupLogFilename.Text     = _mainForm.Language.GetString(_lblStartGroupLogFilename.Name);
            this._btnStartGroupStart.Text           = _mainForm.Language.GetString(_btnStartGroupStart.Name);
            this._btnStartGroupCancel.Text          = _mainForm.Language.GetString(_btnStartGroupCancel.Name);

            // set initial values
            this._txtStartGroupFilename.Text = groupName;

            // The box is a DropDownList, so setting Text selects the matching item, here THISPORT.
            this._cmbStartGroupPort.Text = System.Convert.ToString(this._cmbStartGroupPort.Items[0]);
        }
        #endregion

        private void _btnStartGroupStart_Click(object sender, System.EventArgs e) {
            _port = _cmbStartGroupPort.Text;
            _filename = _txtStartGroupFilename.Text;
            // For example, "Warehouse Log" is cut to "Warehous", then becomes "WAREHOUS.PDC". An
            // empty name gives ".PDC".
            if(_filename.Length > 8) {
                _filename = _filename.Substring(0, 8);
            }
            _filename = _filename.ToUpper();
            _filename += ".PDC";

            // A duplicate leaves DialogResult unset, so the dialog stays open for another name.
            if(_existingFiles.Contains(_filename)) {
                string caption = _mainForm.Language.GetString("MB_GroupLogFileExists_Title");
                string msg = _mainForm.Language.GetString("MB_GroupLogFileExists_Message");
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else {
                // Set here rather than on the button: Mono closes the dialog as soon as a
                // button's DialogResult is applied, before this check runs.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Only the background, the buttons and the labels are recoloured. The port box and the
        /// name box keep their designer colours.
        /// </summary>
        public void SetColorScheme(ColorScheme clrScheme) {
            this.BackColor = clrScheme.clrMainBkColor;

            this._btnStartGroupStart.BackColor = 
            this._btnStartGroupCancel.BackColor = clrScheme.clrBtnBkColor;

            this._btnStartGroupStart.ForeColor =
            this._btnStartGroupCancel.ForeColor = clrScheme.clrBtnTextColor;

            this._lblStartGroupTitle.ForeColor =
            this._lblStartGroupBlurb.ForeColor =
            this._lblStartGroupPort.ForeColor = 
            this._lblStartGroupLogFilename.ForeColor = clrScheme.clrLblTextColor;
        }
    }
}
