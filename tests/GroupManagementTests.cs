/*
 * Exercises the groups tab of the explorer dialog against CFG-1001. Local groups come from an
 * Options.xml written into a scratch folder that XDG_CONFIG_HOME points at, under a folder named
 * for the version set in the uninstall registry key. Open starts the dialog, consumes its
 * refreshes and shows the tab. Each test then clicks buttons, answers message boxes queued
 * beforehand, and waits for the commands sent and, through Refreshed, for the logger's groups to
 * reload. The main-application object is shared by the class, so Dispose stops any running group,
 * resets the logger's groups and restores the registry value and the variable.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DRASAFEN.Dialogs.DLExplorer;
using DRASAFEN.Dialogs.Options;
using DRASAFEN.NamedPipes;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Group Management tab of the explorer dialog against the stand-in's CFG-1001 (groups
    /// BASE, ROVER, STATIC; log list of 3). The local groups are the Options.xml of an installed
    /// version registered here, under a scratch AppData (XDG_CONFIG_HOME).
    /// </summary>
    public class GroupManagementTests : IClassFixture<MainApplicationStandIn>, IDisposable
    {
        /// <summary>
        /// The version under this key picks the folder name that Options.xml is read from.
        /// </summary>
        const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\WelteRex Connect";
        readonly MainApplicationStandIn _main;
        readonly string _appData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Kept so Dispose can restore the variable for the rest of the run.
        /// </summary>
        readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// Null when the value is absent, in which case Dispose deletes the key instead of writing
        /// a value back.
        /// </summary>
        readonly object _oldVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + Uninstall, "DisplayVersion", null);
        readonly string _options;
        DLExplorerForm _form;
        GroupsControl _groups;

        public GroupManagementTests(MainApplicationStandIn main)
        {
            _main = main;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Uninstall, "DisplayVersion", "4.1.0");
            // The folder name carries the version written just above, 4.1.0, so the two must
            // match.
            _options = Path.Combine(_appData, "WelteRex Inc", "WelteRex Connect 4.1.0", "Options.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(_options));
            // BASE also exists on the logger, which the upload test relies on to show how a
            // clashing name is changed.
            WriteOptions(Group("SURVEY", "1", "BESTPOSB"), Group("FAST50", "0.02", "BESTPOSB"), Group("BASE", "1", "RANGEB"));
        }

        public void Dispose()
        {
            if (_form != null)
            {
                // The form is hidden only after the spinner is gone, so no request of this test is
                // still open.
                Ui.Until(() => Ui.Get<Form>(_form, "_progress") == null);
                _form.Hide();
            }
            // The logger's groups as the model has them, none running.
            new ActivateDLGroupCommand("CFG-1001").Send();
            new ResetDLGroupsCommand("CFG-1001").Send();
            _main.Expect("> ResetDLGroups CFG-1001");
            if (_oldVersion == null)
                Registry.LocalMachine.DeleteSubKeyTree(Uninstall, false);
            else
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Uninstall, "DisplayVersion", _oldVersion);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            // Deleted recursively, so Options.xml and its folders go with it.
            Directory.Delete(_appData, true);
        }

        static string Group(string name, string period, params string[] logs)
        {
            // Every log is ONTIME on COM1 at the given period; a period of 0.02 is 1 / 0.02 = 50
            // Hz.
            return "<group><name>" + name + "</name><logs>" + string.Concat(logs.Select(l => "<item><name>" + l + "</name><trigger>ONTIME</trigger><period>" + period + "</period><port>COM1</port></item>")) + "</logs></group>";
        }

        void WriteOptions(params string[] groups)
        {
            File.WriteAllText(_options, "<Options><groups>" + string.Concat(groups) + "</groups></Options>");
        }

        /// <summary>
        /// Starts the dialog, lets both first refreshes of CFG-1001 pass and shows the Group
        /// Management tab.
        /// </summary>
        void Open()
        {
            _form = (DLExplorerForm)Program.Start().MainForm;
            _main.Expect("> GetDLActiveGroup CFG-1001");
            // Startup refreshes CFG-1001 twice, and both are consumed before the tab is shown.
            _main.Expect("> GetDLActiveGroup CFG-1001");
            Ui.Until(() => Ui.Get<Form>(_form, "_progress") == null);
            Ui.Get<TabControl>(_form, "tabCtrlWelterexExplorer").SelectedIndex = 3;
            _groups = Ui.Get<GroupsControl>(_form, "_groupsPart");
            // Selecting the tab asks again, so Open also waits for that third refresh.
            Refreshed();
        }

        /// <summary>
        /// Waits for the logger's groups and active group to be asked again and shown.
        /// </summary>
        void Refreshed()
        {
            _main.Expect("> GetDLActiveGroup CFG-1001");
            // The spinner being gone means the reply has been shown, not just requested.
            Ui.Until(() => Ui.Get<Form>(_form, "_progress") == null);
        }

        T Part<T>(string field)
        {
            return Ui.Get<T>(_groups, field);
        }

        void Click(string button)
        {
            Part<Button>(button).PerformClick();
        }

        string[] DLGroups()
        {
            // Column 1 holds the group name.
            return Part<DataGridView>("_dgvDLGroups").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        void SelectDLGroup(string name)
        {
            DataGridView grid = Part<DataGridView>("_dgvDLGroups");
            // Single throws if the name is missing or appears twice, so such a test fails at the
            // selection.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name).Cells[1];
        }

        void SelectLocalGroups(params int[] indices)
        {
            ListBox list = Part<ListBox>("_lbLocalGroups");
            // Clearing first makes the selection exactly the given indices.
            list.ClearSelected();
            foreach (int i in indices)
                list.SetSelected(i, true);
        }

        string Message(string key)
        {
            return _form.Language.GetString(key);
        }

        /// <summary>
        /// Runs the action on the next form of the type shown, from a timer that ticks inside its
        /// modal loop.
        /// </summary>
        static void OnNextForm<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, also inside a modal dialog's loop, so
            // it can reach a dialog whose ShowDialog call is still blocking the test.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The timer polls every 50 ms until a visible form of that type exists. It is
                // disposed before the action runs, so the action runs once even if it opens
                // further dialogs.
                if (form != null)
                {
                    timer.Dispose();
                    action(form);
                }
            };
            timer.Start();
        }

        [Fact]
        public void TheTabShowsLocalAndLoggerGroupsAndStartFollowsTheActiveGroup()
        {
            Open();
            // Local groups keep the Options.xml order and logger groups the model's order. No
            // group runs, so Start is on and Stop is off.
            Assert.Equal(new[] { "SURVEY", "FAST50", "BASE" }, Part<ListBox>("_lbLocalGroups").Items.Cast<string>());
            Assert.Equal(new[] { "BASE", "ROVER", "STATIC" }, DLGroups());
            Assert.True(Part<Button>("_btnGroupStart").Enabled);
            Assert.False(Part<Button>("_btnGroupStop").Enabled);
            Assert.False(_groups.IsGroupRunning());
            // Names must fit the rows under Mono's font (the first row needs 19 pixels).
            Assert.True(Part<DataGridView>("_dgvDLGroups").Rows[0].Height >= 19);
        }

        [Fact]
        public void UploadSendsTheSelectedLocalGroupsUnderNamesTheLoggerDoesNotHave()
        {
            Open();
            // SURVEY and BASE are chosen, and BASE clashes with a logger group.
            SelectLocalGroups(0, 2);
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Click("_btnGroupUpload");
            _main.Expect("> AddDLGroups CFG-1001");
            Refreshed();
            // The clashing BASE arrives as BASE1, appended after the existing groups.
            Assert.Equal(new[] { "BASE", "ROVER", "STATIC", "SURVEY", "BASE1" }, DLGroups());
        }

        [Fact]
        public void UploadIsLimitedToNineGroupsAndRefusesFiftyHertzRawPvtWithoutRawPvt()
        {
            WriteOptions(Group("G1", "1", "BESTPOSB"), Group("G2", "1", "BESTPOSB"), Group("G3", "1", "BESTPOSB"), Group("G4", "1", "BESTPOSB"),
                Group("G5", "1", "BESTPOSB"), Group("G6", "1", "BESTPOSB"), Group("FAST50", "0.02", "RANGEB"));
            Open();
            // The logger already has three groups, so six more make nine and Upload stays enabled;
            // a seventh would make ten and disables it.
            SelectLocalGroups(0, 1, 2, 3, 4, 5);
            Assert.True(Part<Button>("_btnGroupUpload").Enabled);
            SelectLocalGroups(0, 1, 2, 3, 4, 5, 6);
            Assert.False(Part<Button>("_btnGroupUpload").Enabled);

            // CFG-1001 has no raw PVT: one 50 Hz RANGEB group stops the whole upload.
            SelectLocalGroups(0, 6);
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.AnswerNextMessageBox(DialogResult.OK);
            Click("_btnGroupUpload");
            // The error names the refused group before the message. The refresh after it shows
            // that nothing was added, not even G1.
            Assert.Equal("FAST50: " + Message("MB_UploadGroupError_Message"), Ui.Answered.Last());
            Click("_btnGroupRefresh");
            Refreshed();
            Assert.Equal(new[] { "BASE", "ROVER", "STATIC" }, DLGroups());
        }

        [Fact]
        public void DownloadCopiesTheSelectedLoggerGroupIntoTheOptions()
        {
            Open();
            SelectDLGroup("ROVER");
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            // Download is confirmed with Yes; ROVER is then appended to the local groups and
            // written to Options.xml.
            Click("_btnGroupDownload");
            Assert.Equal(new[] { "SURVEY", "FAST50", "BASE", "ROVER" }, Part<ListBox>("_lbLocalGroups").Items.Cast<string>());
            XmlDocument options = new XmlDocument();
            options.Load(_options);
            // Each log keeps the logger's name, period and port: BESTPOSB at 0.2 and RAWEPHEMB
            // with period 0, both on COM2.
            Assert.Equal(new[] { "BESTPOSB0.2COM2", "RAWEPHEMB0COM2" }, options.SelectNodes("/Options/groups/group[name='ROVER']/logs/item")
                .Cast<XmlNode>().Select(n => n["name"].InnerText + n["period"].InnerText + n["port"].InnerText));
        }

        [Fact]
        public void DeleteFactoryResetAndDeleteAllChangeTheLoggerGroups()
        {
            Open();
            SelectDLGroup("STATIC");
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Click("_btnGroupDelete");
            _main.Expect("> DeleteDLGroups CFG-1001 STATIC");
            Refreshed();
            Assert.Equal(new[] { "BASE", "ROVER" }, DLGroups());

            Ui.AnswerNextMessageBox(DialogResult.Yes);
            // Factory reset restores all three model groups, including the STATIC deleted just
            // before.
            Click("_btnGroupFactoryReset");
            _main.Expect("> ResetDLGroups CFG-1001");
            Refreshed();
            Assert.Equal(new[] { "BASE", "ROVER", "STATIC" }, DLGroups());

            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Click("_btnGroupDeleteAll");
            _main.Expect("> ClearDLGroups CFG-1001");
            Refreshed();
            Assert.Empty(DLGroups());
        }

        [Fact]
        public void RenameAndEditDeleteTheGroupUnderItsOldNameAndAddItUnderTheNewOne()
        {
            Open();
            DataGridView grid = Part<DataGridView>("_dgvDLGroups");
            SelectDLGroup("STATIC");
            // Rename puts the name cell into edit mode, and moving the current cell away commits
            // the edit.
            Click("_btnGroupRename");
            grid.EditingControl.Text = "FIXED";
            grid.CurrentCell = grid.Rows[0].Cells[1];
            // A rename is sent as a delete under the old name, then an add under the new one, so
            // the renamed group moves to the end.
            _main.Expect("> DeleteDLGroups CFG-1001 STATIC");
            _main.Expect("> AddDLGroups CFG-1001");
            Refreshed();
            Assert.Equal(new[] { "BASE", "ROVER", "FIXED" }, DLGroups());

            SelectDLGroup("ROVER");
            // The handler is set before the click because Edit shows GroupForm modally, and the
            // click returns only after that dialog closes.
            OnNextForm<GroupForm>(f =>
            {
                Ui.Get<TextBox>(f, "_txtGroupName").Text = "MOVING";
                Ui.Get<Button>(f, "_btnGroupOK").PerformClick();
            });
            Click("_btnGroupEdit");
            _main.Expect("> DeleteDLGroups CFG-1001 ROVER");
            _main.Expect("> AddDLGroups CFG-1001");
            Refreshed();
            Assert.Equal(new[] { "BASE", "FIXED", "MOVING" }, DLGroups());
        }

        [Fact]
        public void RenamingToAnInvalidOrTakenNameIsRefusedAndKeepsTheName()
        {
            Open();
            DataGridView grid = Part<DataGridView>("_dgvDLGroups");
            // NINECHARS has nine characters and is refused as invalid; ROVER is refused as already
            // taken. Each refusal shows one message box, answered OK.
            foreach (string name in new[] { "NINECHARS", "ROVER" })
            {
                SelectDLGroup("STATIC");
                Click("_btnGroupRename");
                grid.EditingControl.Text = name;
                Ui.AnswerNextMessageBox(DialogResult.OK);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Assert.Equal(new[] { "BASE", "ROVER", "STATIC" }, DLGroups());
            }
            // The last two answered boxes are the two refusals, in order.
            Assert.Equal(new[] { Message("MB_GroupNotValid_Message"), Message("MB_GroupAlreadyTaken_Message") }, Ui.Answered.Skip(Ui.Answered.Count - 2));
        }

        [Fact]
        public void StartAsksPortAndFileForAFileGroupRefusingAnExistingFileAndStopStops()
        {
            Open();
            SelectDLGroup("BASE");
            // The first name, rover, matches a file on the logger. Its box is answered OK, and a
            // second handler then waits for the dialog that stays open.
            OnNextForm<StartGroupForm>(f =>
            {
                Ui.Get<TextBox>(f, "_txtStartGroupFilename").Text = "rover";
                Ui.AnswerNextMessageBox(DialogResult.OK);
                // The refused name keeps the dialog open for another one.
                OnNextForm<StartGroupForm>(again =>
                {
                    Ui.Get<TextBox>(again, "_txtStartGroupFilename").Text = "baseline1";
                    Ui.Get<Button>(again, "_btnStartGroupStart").PerformClick();
                });
                Ui.Get<Button>(f, "_btnStartGroupStart").PerformClick();
            });
            Click("_btnGroupStart");
            _main.Expect("> GetDRASAFENStatus CFG-1001");
            _main.Expect("> GetLogList CFG-1001");
            _main.Expect("> GetDLFileList CFG-1001");
            // The file name is upper-cased, cut to eight characters and given the PDC extension,
            // so baseline1 becomes BASELINE.PDC; the group starts on THISPORT.
            _main.Expect("> ActivateDLGroup CFG-1001 groupName=BASE port=THISPORT filename=BASELINE.PDC");
            Refreshed();
            Assert.Equal(Message("MB_GroupLogFileExists_Message"), Ui.Answered.Last());
            Assert.True(_groups.IsGroupRunning());
            Assert.False(Part<Button>("_btnGroupStart").Enabled);
            Assert.True(Part<Button>("_btnGroupStop").Enabled);

            Click("_btnGroupStop");
            // Stop activates an empty group name, which leaves no group running.
            _main.Expect("> ActivateDLGroup CFG-1001 groupName=");
            Refreshed();
            Assert.False(_groups.IsGroupRunning());
            Assert.True(Part<Button>("_btnGroupStart").Enabled);
        }

        [Fact]
        public void WhileAGroupRunsOnlyOtherGroupsCanBeModified()
        {
            Open();
            SelectDLGroup("ROVER");
            Click("_btnGroupStart");
            _main.Expect("> ActivateDLGroup CFG-1001 groupName=ROVER");
            Refreshed();
            string[] modify = { "_btnGroupDelete", "_btnGroupEdit", "_btnGroupRename" };
            SelectDLGroup("ROVER");
            // While ROVER runs it cannot be deleted, edited or renamed, and Delete All and Factory
            // Reset are off.
            Assert.All(modify.Concat(new[] { "_btnGroupDeleteAll", "_btnGroupFactoryReset" }), b => Assert.False(Part<Button>(b).Enabled));
            SelectDLGroup("STATIC");
            // Another group stays modifiable, but Delete All stays off while ROVER runs.
            Assert.All(modify, b => Assert.True(Part<Button>(b).Enabled));
            Assert.False(Part<Button>("_btnGroupDeleteAll").Enabled);
        }

        [Fact]
        public void StartIsRefusedWhenTheLogRequestsReachThirtyOrFifteenWithAnInsLog()
        {
            // The logger lists 3 logs: 3 + 27 reaches 30, 3 + 12 with INSPVAB reaches 15.
            WriteOptions(Group("L27", "1", Enumerable.Repeat("VERSIONB", 27).ToArray()),
                Group("INS12", "1", new[] { "INSPVAB" }.Concat(Enumerable.Repeat("VERSIONB", 11)).ToArray()),
                Group("L26", "1", Enumerable.Repeat("VERSIONB", 26).ToArray()));
            Open();
            SelectLocalGroups(0, 1, 2);
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Click("_btnGroupUpload");
            // All three groups are uploaded in one step and appear after a single refresh.
            Refreshed();
            foreach (string refused in new[] { "L27", "INS12" })
            {
                SelectDLGroup(refused);
                int answered = Ui.Answered.Count;
                Ui.AnswerNextMessageBox(DialogResult.OK);
                Click("_btnGroupStart");
                _main.Expect("> GetLogList CFG-1001");
                Ui.Until(() => Ui.Answered.Count > answered);
                Assert.Equal(Message("MB_RequestTooManyLogs_Message"), Ui.Answered.Last());
            }
            // L26 gives 3 + 26 = 29 requests, below thirty, so it is activated.
            SelectDLGroup("L26");
            Click("_btnGroupStart");
            _main.Expect("> ActivateDLGroup CFG-1001 groupName=L26");
            Refreshed();
        }

        [Fact]
        public void ManageAndADoubleClickOpenTheLocalGroupsWhoseEditsAreSaved()
        {
            Open();
            SelectLocalGroups(2);
            string portAssociation = null;
            object current = null;
            // The GroupsForm handler sets a GroupForm handler inside it, because Edit opens that
            // dialog modally from within the first.
            OnNextForm<GroupsForm>(f =>
            {
                // _portAssociation is read before any change; it pairs the device with its port,
                // here CFG-1001:COM1.
                portAssociation = Ui.Get<string>(f, "_portAssociation");
                ListBox list = Ui.Get<ListBox>(f, "_lbGroups");
                // Local index 2, BASE, was selected on the tab and comes preselected in the
                // dialog.
                current = list.SelectedItem;
                OnNextForm<GroupForm>(g =>
                {
                    Ui.Get<TextBox>(g, "_txtGroupName").Text = "BASE2";
                    Ui.Get<Button>(g, "_btnGroupOK").PerformClick();
                });
                Ui.Get<Button>(f, "_btnGroupsEdit").PerformClick();
                // Index 1 is FAST50, so deleting it leaves SURVEY and BASE2.
                list.SelectedIndex = 1;
                Ui.Get<Button>(f, "_btnGroupsDelete").PerformClick();
                Ui.Get<Button>(f, "_btnGroupsClose").PerformClick();
            });
            Click("_btnGroupManage");
            // Opening the dialog asks the main application for its ports.
            _main.Expect("> GetPorts DRASAFEN");
            ListBox local = Part<ListBox>("_lbLocalGroups");
            Ui.Until(() => local.Items.Count == 2);
            Assert.Equal("CFG-1001:COM1", portAssociation);
            Assert.Equal("BASE", current);
            Assert.Equal(new[] { "SURVEY", "BASE2" }, local.Items.Cast<string>());
            XmlDocument options = new XmlDocument();
            options.Load(_options);
            // The edits reach Options.xml, not only the list on the tab.
            Assert.Equal(new[] { "SURVEY", "BASE2" }, options.SelectNodes("/Options/groups/group/name").Cast<XmlNode>().Select(n => n.InnerText));

            bool shown = false;
            OnNextForm<GroupsForm>(f =>
            {
                shown = true;
                Ui.Get<Button>(f, "_btnGroupsClose").PerformClick();
            });
            // The double-click handler is called directly, and it must open the same dialog as
            // Manage does.
            Ui.Call(_groups, "_lbLocalGroups_MouseDoubleClick", local, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
            _main.Expect("> GetPorts DRASAFEN");
            Ui.Until(() => shown);
        }
    }
}
