using System;
using System.Windows.Forms;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// Edits one group of a group list in place: its name and its logs' name, trigger, period and
    /// port. The group is changed only when OK is accepted.
    /// </summary>
    public partial class GroupForm : Form
    {
        #region Private Data Members
        XmlGroups _groups;
        int _index;
        bool _rawPvt;
        LogRules _logRules = new LogRules();
        #endregion

        #region Constructors
        /// <summary>
        /// Without rawPvt, 50 Hz ONTIME logging (period 0.02 s or less) of PVT and RAW logs is
        /// refused, the rule GroupsControl applies at upload. advancedMode changes nothing here.
        /// </summary>
        public GroupForm(XmlGroups groups, int index, bool rawPvt, bool advancedMode)
        {
            InitializeComponent();
            _groups = groups;
            _index = index;
            _rawPvt = rawPvt;
            _logRules.InitLoglist();

            XmlGroup group = _groups[_index];
            _txtGroupName.Text = group.Get("name");
            foreach (XmlObject log in group.Logs)
            {
                // A value the lists lack is added, so every log of the group can be shown.
                if (!_colTrigger.Items.Contains(log.Get("trigger")))
                    _colTrigger.Items.Add(log.Get("trigger"));
                if (!_colPort.Items.Contains(log.Get("port")))
                    _colPort.Items.Add(log.Get("port"));
                _dgvLogs.Rows.Add(log.Get("name"), log.Get("trigger"), log.Get("period"), log.Get("port"));
            }
        }
        #endregion

        private void _btnGroupOK_Click(object sender, EventArgs e)
        {
            _dgvLogs.EndEdit();
            string strName = _txtGroupName.Text;
            string strMessage = null;
            if (!_groups.IsNameValid(strName))
                strMessage = "The group name must be 1 to 8 letters, digits or '_'.";
            else if (_groups.IsNameAlreadyTaken(_index, strName))
                strMessage = "A group with this name already exists.";
            else if (!_rawPvt)
            {
                foreach (DataGridViewRow row in _dgvLogs.Rows)
                {
                    string strLog = Convert.ToString(row.Cells[0].Value);
                    double period;
                    if ((_logRules._IsPVTLog(strLog) || _logRules._IsRAWLog(strLog)) && Convert.ToString(row.Cells[1].Value) == "ONTIME"
                        && double.TryParse(Convert.ToString(row.Cells[2].Value), out period) && period <= 0.02)
                        strMessage = strLog + ": 50 Hz logging of PVT and RAW logs is not allowed on this receiver.";
                }
            }

            if (strMessage != null)
            {
                MessageBox.Show(strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlGroup group = _groups[_index];
            group.Set("name", strName);
            int i = 0;
            foreach (XmlObject log in group.Logs)
            {
                DataGridViewRow row = _dgvLogs.Rows[i++];
                log.Set("name", Convert.ToString(row.Cells[0].Value));
                log.Set("trigger", Convert.ToString(row.Cells[1].Value));
                log.Set("period", Convert.ToString(row.Cells[2].Value));
                log.Set("port", Convert.ToString(row.Cells[3].Value));
            }
            // Set here rather than on the button: Mono starts closing the dialog as soon as a
            // button's DialogResult is applied, before this check runs.
            DialogResult = DialogResult.OK;
        }
    }
}
