/*
 * Runs the explorer dialog against a model edited for each test. The constructor loads the shared
 * model.xml, changes three devices with XmlDocument and saves the result to a temporary file,
 * which a main-application object of its own then serves. Each test starts the dialog, consumes
 * its first refreshes, and then checks how the groups tab refuses a start or how the card status
 * grid takes an empty status. Dispose hides the form, disposes the main-application object and
 * deletes the temporary model.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DRASAFEN.Dialogs.DLExplorer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dialog against a stand-in whose main application is recording on CFG-1001, whose
    /// SPANSE-2002 reports no card status, and whose third device CFG-3003 lists its only INS log
    /// first and holds a group of 13 other logs.
    /// </summary>
    public class EditedModelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temporary model
        /// file.
        /// </summary>
        readonly string _model = Path.GetTempFileName();
        readonly MainApplicationStandIn _main;
        DLExplorerForm _form;

        public EditedModelTests()
        {
            XmlDocument model = new XmlDocument();
            // The relative path climbs four folders from the test output folder to the model under
            // stubs.
            model.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/MainApplication/model.xml"));
            XmlNode cfg = model.SelectSingleNode("/model/device[label='CFG-1001']");
            // CFG-3003 starts as a deep copy of CFG-1001, so it keeps its groups and settings;
            // only its label, log list and first group's logs differ.
            XmlNode ins = model.DocumentElement.AppendChild(cfg.CloneNode(true));
            ins["label"].InnerText = "CFG-3003";
            ins["logList"].InnerXml = "<item><name>INSPVAB</name></item><item><name>LOGLIST</name></item>";
            // The 13 logs plus the 2 in the log list make 15, and with INSPVAB first in the list
            // that reaches the lowered limit.
            ins.SelectSingleNode("groups/group/logs").InnerXml = string.Concat(Enumerable.Repeat("<item><name>BESTPOSB</name><trigger>ONTIME</trigger><period>1</period><port>COM1</port></item>", 13));
            // Recording here makes CFG-1001's start fail the main application's status check.
            cfg["loggingWindowStatus"].InnerText = "Recording";
            // RemoveAll clears the status element's children and attributes, so SPANSE-2002
            // reports no status rows.
            model.SelectSingleNode("/model/device[label='SPANSE-2002']/cardStatus").RemoveAll();
            model.Save(_model);
            _main = new MainApplicationStandIn(_model);
        }

        public void Dispose()
        {
            if (_form != null)
                _form.Hide();
            _main.Dispose();
            File.Delete(_model);
        }

        void Start()
        {
            _form = (DLExplorerForm)Program.Start().MainForm;
            // Both startup refreshes of CFG-1001 are consumed so later Expect calls match the
            // test's own commands.
            _main.Expect("> GetDLActiveGroup CFG-1001");
            _main.Expect("> GetDLActiveGroup CFG-1001");
            Ui.Until(() => Ui.Get<Form>(_form, "_progress") == null);
        }

        GroupsControl OpenGroups(string device)
        {
            Start();
            ListBox devices = Ui.Get<ListBox>(_form, "_lstDevices");
            // The index comes from the labels, so the device is found wherever the model placed
            // it.
            devices.SelectedIndex = devices.Items.Cast<DeviceListItem>().Select(i => Ui.Get<string>(i, "_label")).ToList().IndexOf(device);
            Ui.Get<TabControl>(_form, "tabCtrlWelterexExplorer").SelectedIndex = 3;
            GroupsControl groups = Ui.Get<GroupsControl>(_form, "_groupsPart");
            // Opening the groups tab asks for the selected device's active group again.
            _main.Expect("> GetDLActiveGroup " + device);
            // Waiting for Start to be enabled and for the spinner to go lets the tab finish
            // loading before a test clicks.
            Ui.Until(() => Ui.Get<Button>(groups, "_btnGroupStart").Enabled && Ui.Get<Form>(_form, "_progress") == null);
            return groups;
        }

        /// <summary>
        /// Clicks Start, waits for the command the stand-in prints and for the message box the
        /// start ends in, and returns that box's text.
        /// </summary>
        string StartRefused(GroupsControl groups, string command)
        {
            // The count taken before the click lets the wait tell the new message box from earlier
            // ones.
            int answered = Ui.Answered.Count;
            Ui.AnswerNextMessageBox(DialogResult.OK);
            Ui.Get<Button>(groups, "_btnGroupStart").PerformClick();
            _main.Expect(command);
            Ui.Until(() => Ui.Answered.Count > answered);
            return Ui.Answered.Last();
        }

        [Fact]
        public void StartIsRefusedWhileTheMainApplicationIsRecording()
        {
            GroupsControl groups = OpenGroups("CFG-1001");
            // The start asks the main application for its status and stops at the recording
            // answer, so no group runs.
            Assert.Equal(_form.Language.GetString("MB_DRASAFENIsLogging_Message"), StartRefused(groups, "> GetDRASAFENStatus CFG-1001"));
            Assert.False(groups.IsGroupRunning());
        }

        [Fact]
        public void AnINSLogFirstInTheLoggersListLowersTheLimitToFifteen()
        {
            GroupsControl groups = OpenGroups("CFG-3003");
            Assert.Equal(_form.Language.GetString("MB_RequestTooManyLogs_Message"), StartRefused(groups, "> GetLogList CFG-3003"));
        }

        [Fact]
        public void AnEmptyCardStatusAfterAFullOneEmptiesTheGrid()
        {
            Start();
            ListBox devices = Ui.Get<ListBox>(_form, "_lstDevices");
            TabControl tabs = Ui.Get<TabControl>(_form, "tabCtrlWelterexExplorer");
            tabs.SelectedIndex = 1;
            CFCardControl card = Ui.Get<CFCardControl>(_form, "_cfCardPart");
            DataGridView status = Ui.Get<DataGridView>(card, "_dgvCFCardStatus");
            Ui.Until(() => status.Rows.Count == 3 && Ui.Get<Form>(_form, "_progress") == null);

            devices.SelectedIndex = 1;
            tabs.SelectedIndex = 1;
            _main.Expect("> GetSDCardStatus SPANSE-2002");
            Ui.Until(() => Ui.Get<Form>(_form, "_progress") == null && Ui.Get<Button>(card, "_btnCFCardRefresh").Enabled);
            // The three earlier rows are removed and the grid is disabled; the CF card rows are
            // not kept.
            Assert.Equal(0, status.Rows.Count);
            Assert.False(status.Enabled);
        }
    }
}
