using System;
using System.Drawing;
using System.Windows.Forms;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// Manages the local groups kept in the options: edit (through GroupForm) and delete. Every
    /// change is saved to the options at once.
    /// </summary>
    public partial class GroupsForm : Form
    {
        #region Private Data Members
        DRASAFENOptions _options = new DRASAFENOptions();
        /// <summary>
        /// The main application's port association, kept as given; this dialog does not read it.
        /// </summary>
        string _portAssociation;
        bool _isAdvancedMode;
        #endregion

        #region Constructors
        public GroupsForm(string currentLocalGroup, string portAssociation, bool advancedMode)
        {
            InitializeComponent();
            _portAssociation = portAssociation;
            _isAdvancedMode = advancedMode;
            _FillGroups();
            // -1, no selection, when the current group is not among the local groups.
            _lbGroups.SelectedIndex = _lbGroups.Items.IndexOf(currentLocalGroup);
        }
        #endregion

        void _FillGroups()
        {
            _lbGroups.Items.Clear();
            foreach (XmlGroup group in _options.Groups)
            {
                _lbGroups.Items.Add(group.Get("name"));
            }
        }

        private void _btnGroupsEdit_Click(object sender, EventArgs e)
        {
            int index = _lbGroups.SelectedIndex;
            if (index < 0)
                return;

            // Local groups belong to no device, so 50 Hz PVT/RAW logging is allowed here;
            // GroupsControl checks it against the device when the group is uploaded.
            using (GroupForm editDlg = new GroupForm(_options.Groups, index, true, _isAdvancedMode))
            {
                if (editDlg.ShowDialog(this) == DialogResult.OK)
                {
                    _options.Save();
                    _FillGroups();
                    _lbGroups.SelectedIndex = index;
                }
            }
        }

        private void _btnGroupsDelete_Click(object sender, EventArgs e)
        {
            int index = _lbGroups.SelectedIndex;
            if (index < 0)
                return;

            _options.Groups.RemoveAt(index);
            _options.Save();
            _FillGroups();
            _lbGroups.SelectedIndex = Math.Min(index, _lbGroups.Items.Count - 1);
        }

        public void SetColorScheme(Color mainBack, Color labelText, Color buttonBack, Color buttonText)
        {
            this.BackColor = mainBack;

            this._lblGroupsTitle.ForeColor = labelText;

            this._btnGroupsEdit.BackColor =
            this._btnGroupsDelete.BackColor =
            this._btnGroupsClose.BackColor = buttonBack;

            this._btnGroupsEdit.ForeColor =
            this._btnGroupsDelete.ForeColor =
            this._btnGroupsClose.ForeColor = buttonText;
        }
    }
}
