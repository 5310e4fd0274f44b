/*
 * Drives the Logs Transfer tab of the data-logger explorer dialog through its own controls, with
 * each test talking to a fresh MainApplicationStandIn process whose console echo is checked with
 * Expect. Open starts the dialog, picks a device and the tab, then pumps with Ui.Until until the
 * grid holds the expected row count and no progress window is showing. The other helpers reach
 * private fields and methods through Ui.Get, Ui.Call and reflection. Message boxes are answered
 * ahead of time with Ui.AnswerNextMessageBox, and the texts it records, oldest first, are compared
 * with language strings looked up by Text. Dispose hides the form, ends the process and removes
 * the folders this test created.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DRASAFEN.Common;
using DRASAFEN.Dialogs.DLExplorer;
using DRASAFEN.NamedPipes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Logs Transfer tab of the data-logger explorer dialog, started as its Program starts it,
    /// against a main-application stand-in of its own for each test (the tests change the files on
    /// the logger).
    /// </summary>
    public class LogsTransferTests : IDisposable
    {
        /// <summary>
        /// The user's documents folder, under which the tab proposes and creates a local folder
        /// named after the device.
        /// </summary>
        static readonly string Documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Only device folders that are absent when the test class is built are recorded, so
        /// Dispose removes just the folders this test caused to be made.
        /// </summary>
        readonly string[] _made = new[] { "CFG-1001", "SPANSE-2002" }.Select(d => Path.Combine(Documents, d)).Where(d => !Directory.Exists(d)).ToArray();
        /// <summary>
        /// A scratch folder with a unique name for each test. The tests create it when they need
        /// it, and Dispose removes it with everything inside.
        /// </summary>
        readonly string _temp = Path.Combine(Path.GetTempPath(), "LogsTransferTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Not readonly because the SPANSE format test replaces it with a process that serves an
        /// edited model.
        /// </summary>
        MainApplicationStandIn _main = new MainApplicationStandIn();
        DLExplorerForm _form;
        LogsControl _logs;

        public LogsTransferTests()
        {
            // Ui.Answered is static and shared across tests, so it is emptied before each test
            // records its own message boxes.
            Ui.Answered.Clear();
        }

        public void Dispose()
        {
            // Hidden, not disposed: a reply still on its way must find the form's handles.
            if (_form != null)
                _form.Hide();
            // Killing the process also drops the pipe connection, so the next test's process is
            // reached afresh.
            _main.Dispose();
            foreach (string dir in _made.Where(Directory.Exists))
                Directory.Delete(dir);
            if (Directory.Exists(_temp))
                Directory.Delete(_temp, true);
        }

        /// <summary>
        /// Starts the dialog, selects the device and shows the Logs Transfer tab as a user does,
        /// and waits until the tab lists the device's files.
        /// </summary>
        void Open(int device, int files)
        {
            // The form is not handed to Application.Run here; its messages are pumped by Ui.Until
            // and Expect.
            _form = (DLExplorerForm)Program.Start().MainForm;
            ListBox devices = Ui.Get<ListBox>(_form, "_lstDevices");
            // Ready once both devices are listed, the ports part exists and no progress window is
            // open.
            Ui.Until(() => devices.Items.Count == 2 && Ui.Get<object>(_form, "_portsSettingsPart") != null && Ui.Get<object>(_form, "_progress") == null);
            // Index 0 is CFG-1001 and index 1 is SPANSE-2002, as the expected pipe commands in the
            // tests show.
            devices.SelectedIndex = device;
            // Index 2 is the Logs Transfer tab; it is selected as a user would select it, and the
            // tab then fills its file list.
            Ui.Get<TabControl>(_form, "tabCtrlWelterexExplorer").SelectedIndex = 2;
            _logs = Ui.Get<LogsControl>(_form, "_logsPart");
            // Waits for the given row count and for the progress window to close, so each test
            // starts on a settled grid.
            Ui.Until(() => Files.Rows.Count == files && Ui.Get<object>(_form, "_progress") == null);
        }

        DataGridView Files
        {
            get { return Ui.Get<DataGridView>(_logs, "m_dgvFiles"); }
        }

        string[] Names()
        {
            // Takes the name column in row order; Convert.ToString turns a null cell into an empty
            // string.
            return Files.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["name"].Value)).ToArray();
        }

        Button Button(string field)
        {
            return Ui.Get<Button>(_logs, field);
        }

        void Select(params int[] rows)
        {
            // Clears first so that only the given rows end up selected.
            Files.ClearSelection();
            foreach (int row in rows)
                Files.Rows[row].Selected = true;
        }

        string Text(string key)
        {
            // Looks up the key in the dialog's current language, so the assertions hold whichever
            // language is active.
            return _form.Language.GetString(key);
        }

        /// <summary>
        /// Acts on the first open form that is ready, from a timer that ticks inside the form's
        /// modal loop; disposing the timer stops the wait.
        /// </summary>
        static Timer OnNextForm(Func<Form, bool> ready, Action<Form> act)
        {
            // A Windows Forms timer, so Tick runs on the UI thread, even inside a modal dialog's
            // message loop.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The predicate lets the test wait until the form has filled in, such as a
                // selected tree node or loaded info text.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(ready);
                if (form != null)
                {
                    // The timer is disposed before acting, so act runs once even if it opens
                    // another modal loop.
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
            // Returned so a caller can dispose it to stop waiting when no matching form appears.
            return timer;
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Depth-first: each child comes before its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void TheTabListsTheFilesAndTakesALocalFolder()
        {
            Open(0, 4);
            Assert.Equal(new[] { "BASE0312.PDC", "ROVER.PDC", "LOG0314.PDC", "debuglog.bin" }, Names());
            DataGridViewRow first = Files.Rows[0];
            // The modified time is compared as the local rendering of a UTC time, so the check
            // holds in any time zone.
            Assert.Equal(new object[] { "20 KB", "Log", new DateTime(2024, 3, 12, 9, 15, 30, DateTimeKind.Utc).ToLocalTime().ToString() },
                new[] { first.Cells["size"].Value, first.Cells["type"].Value, first.Cells["dateModified"].Value });
            // The debug log's size comes from its own info request.
            Assert.Equal(1.5 + " KB", Files.Rows[3].Cells["size"].Value);
            TextBox folder = Ui.Get<TextBox>(_logs, "m_txtLogsLocalFolder");
            // The proposed folder is Documents plus the name of the selected device.
            Assert.Equal(Documents + "\\CFG-1001", folder.Text);
            Assert.True(Directory.Exists(Path.Combine(Documents, "CFG-1001")));

            // Browse, with the folder above the preselected one picked in its tree.
            OnNextForm(f => All(f).OfType<TreeView>().Any(t => t.SelectedNode != null), f =>
            {
                // Single: the folder browser must hold exactly one tree.
                TreeView tree = All(f).OfType<TreeView>().Single();
                // The parent of the preselected CFG-1001 node is Documents.
                tree.SelectedNode = tree.SelectedNode.Parent;
                All(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            // PerformClick returns only after the browser's modal loop ends, so the new folder
            // text is already set on the next line.
            Button("m_btnLogFolderBrowse").PerformClick();
            Assert.Equal(Documents, folder.Text);

            // A folder below a file cannot be made.
            Directory.CreateDirectory(_temp);
            // A plain file, whose path is then used as a parent folder that cannot be created.
            File.WriteAllText(Path.Combine(_temp, "file"), "");
            folder.Text = Path.Combine(_temp, "file", "logs");
            Ui.AnswerNextMessageBox(DialogResult.OK);
            // Validating is called through reflection because no focus change happens in the test.
            Ui.Call(_logs, "_txtLogsLocalFolder_Validating", folder, new CancelEventArgs());
            Assert.Equal(new[] { Text("MB_InvalidLocalFolder_Message") }, Ui.Answered);
            // After the refused path, the text falls back to the last valid folder.
            Assert.Equal(Documents, folder.Text);
        }

        [Fact]
        public void DownloadBringsTheSelectedFilesAsksBeforeReplacingRefusesOpenOnesAndCancels()
        {
            Open(0, 4);
            Directory.CreateDirectory(_temp);
            // An existing BASE0312.PDC with known content, which shows that a declined replace
            // leaves it untouched.
            File.WriteAllText(Path.Combine(_temp, "BASE0312.PDC"), "old");
            Ui.Get<TextBox>(_logs, "m_txtLogsLocalFolder").Text = _temp;
            // Rows 0 to 2 are BASE0312, ROVER and LOG0314.
            Select(2, 1, 0);
            // Three answers for the three boxes that Answered lists below: the download
            // confirmation, the file-is-open notice and the replace question.
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.AnswerNextMessageBox(DialogResult.OK);
            Ui.AnswerNextMessageBox(DialogResult.No);
            Button("m_btnLogsDownload").PerformClick();
            // The progress window is its own open form; Single requires exactly one of it.
            LogsTransferProgress transfer = Application.OpenForms.OfType<LogsTransferProgress>().Single();
            // Only ROVER.PDC is transferred: LOG0314 is refused as open and BASE0312 is kept, so
            // 50 % is halfway through that one file.
            Ui.Until(() => Ui.Get<Label>(transfer, "_txtPercent").Text == "50 %");
            Assert.Equal("ROVER.PDC", Ui.Get<Label>(transfer, "_txtFile").Text);
            Assert.Equal(50, Ui.Get<ColorProgressBar>(transfer, "_progressBar").Value);
            Ui.Until(() => transfer.IsDisposed);
            Assert.Equal(new[] { Text("MB_DownloadDLFile_Message"), Text("MB_DownloadFileIsOpen_Message"), Text("MB_DownloadFileExists_Message") }, Ui.Answered);
            // 51200 bytes is 50 KB.
            Assert.Equal(51200, new FileInfo(Path.Combine(_temp, "ROVER.PDC")).Length);
            Assert.Equal("old", File.ReadAllText(Path.Combine(_temp, "BASE0312.PDC")));
            Assert.False(File.Exists(Path.Combine(_temp, "LOG0314.PDC")));

            // Removed so the second download does not meet the replace question.
            File.Delete(Path.Combine(_temp, "ROVER.PDC"));
            Select(1);
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Button("m_btnLogsDownload").PerformClick();
            transfer = Application.OpenForms.OfType<LogsTransferProgress>().Single();
            // Waits for partial progress before cancelling; the following Yes answers the cancel
            // confirmation.
            Ui.Until(() => Ui.Get<Label>(transfer, "_txtPercent").Text == "20 %");
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.Get<Button>(transfer, "_btnCancelDownload").PerformClick();
            _main.Expect("> Cancel CFG-1001");
            _main.Expect("  " + Path.Combine(_temp, "ROVER.PDC") + ": cancelled");
            // Expect pumped messages, so the progress window has closed by this point.
            Assert.True(transfer.IsDisposed);
            Assert.False(File.Exists(Path.Combine(_temp, "ROVER.PDC")));
            // The late replies to the closed window leave the dialog working.
            Button("m_btnLogsRefresh").PerformClick();
            Ui.Until(() => Files.Rows.Count == 4 && Ui.Get<object>(_form, "_progress") == null);
        }

        [Fact]
        public void DeleteAndDeleteAllRemoveTheFilesOnTheLoggerButTheOpenOne()
        {
            Open(0, 4);
            // Rows 2 and 0: LOG0314 is open and refused, so only BASE0312 is deleted.
            Select(2, 0);
            // Yes answers the delete confirmation and OK answers the file-is-open notice.
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.AnswerNextMessageBox(DialogResult.OK);
            Button("m_btnLogsDelete").PerformClick();
            _main.Expect("> DeleteDLFiles CFG-1001 BASE0312.PDC");
            Ui.Until(() => Names().SequenceEqual(new[] { "ROVER.PDC", "LOG0314.PDC", "debuglog.bin" }));

            // Delete All is off while a file is open; its handler skips the open file too.
            Assert.False(Button("m_btnLogsDeleteAll").Enabled);
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.AnswerNextMessageBox(DialogResult.OK);
            // Called directly because PerformClick does nothing on a disabled button.
            Ui.Call(_logs, "_btnLogsDeleteAll_Click", null, EventArgs.Empty);
            // Every remaining file except the open LOG0314.PDC.
            _main.Expect("> DeleteDLFiles CFG-1001 ROVER.PDC debuglog.bin");
            Ui.Until(() => Names().SequenceEqual(new[] { "LOG0314.PDC" }));
            string open = Text("MB_DeleteFileIsOpen_Message");
            Assert.Equal(new[] { Text("MB_DeleteDLFile_Message"), open, Text("MB_DeleteAllDLFiles_Message"), open }, Ui.Answered);
        }

        /// <summary>
        /// Renames the row's file as a user does: Rename, the new name typed into the cell, Enter.
        /// </summary>
        void Rename(int row, string name)
        {
            Select(row);
            Button("m_btnLogsRename").PerformClick();
            // EditingControl exists only after Rename has put the name cell into edit mode.
            Files.EditingControl.Text = name;
            // EndEdit commits the edit as Enter would, which runs the tab's checks and the rename.
            Files.EndEdit();
        }

        [Fact]
        public void RenameInTheGridRenamesTheFileOnTheLoggerOnlyToAValidFreeName()
        {
            Open(0, 4);
            Rename(1, "ROVER2");
            // The logger is sent both names without the .PDC extension.
            _main.Expect("> RenameDLFile CFG-1001 oldName=ROVER newName=ROVER2");
            // Sent once: the list is asked for next.
            Assert.Equal("> GetDLFileList CFG-1001", _main.Next());
            Ui.Until(() => Names().SequenceEqual(new[] { "BASE0312.PDC", "ROVER2.PDC", "LOG0314.PDC", "debuglog.bin" }) && Ui.Get<object>(_form, "_progress") == null);

            Ui.AnswerNextMessageBox(DialogResult.OK);
            // Taken: it matches BASE0312.PDC when case is ignored.
            Rename(1, "base0312");
            Ui.AnswerNextMessageBox(DialogResult.OK);
            // Not valid: an underscore is neither a letter nor a digit.
            Rename(1, "ROVER_3");
            Assert.Equal(new[] { Text("MB_FileNameAlreadyTaken_Message"), Text("MB_FileNameNotValid_Message") }, Ui.Answered);
            Assert.Equal("ROVER2.PDC", Names()[1]);
            // Escape in the editor cancels, and the row holds its full name again.
            Select(1);
            Button("m_btnLogsRename").PerformClick();
            Files.EditingControl.Text = "ROVER9";
            // A key-down message for Escape, passed through PreProcessMessage as the grid's editor
            // would receive it.
            Message escape = Message.Create(Files.EditingControl.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            Files.EditingControl.PreProcessMessage(ref escape);
            Assert.False(Files.IsCurrentCellInEditMode);
            Assert.Equal("ROVER2.PDC", Names()[1]);
            // Nothing was sent: the logger lists the same names.
            Button("m_btnLogsRefresh").PerformClick();
            Ui.Until(() => Files.Rows.Count == 4 && Ui.Get<object>(_form, "_progress") == null);
            Assert.Equal(new[] { "BASE0312.PDC", "ROVER2.PDC", "LOG0314.PDC", "debuglog.bin" }, Names());
        }

        /// <summary>
        /// Invokes a private instance method of LogsControl that takes one string and returns a
        /// bool.
        /// </summary>
        static bool Rule(LogsControl logs, string method, string name)
        {
            return (bool)typeof(LogsControl).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logs, new object[] { name });
        }

        [Fact]
        public void ANewFileNameHasUpToEightLettersOrDigitsAndIsTakenWithItsPDCInAnyCase()
        {
            // Built directly rather than through Open, because the rules need only the control and
            // its grid.
            using (DLExplorerForm form = new DLExplorerForm())
            {
                LogsControl logs = new LogsControl(form);
                // One to eight letters or digits, in any case.
                foreach (string name in new[] { "A", "Rover2", "ABCD1234" })
                    Assert.True(Rule(logs, "_IsFileNameValid", name), name);
                // An empty name, nine characters, an underscore, a space, a dot, an extension and
                // a non-ASCII letter are all refused.
                foreach (string name in new[] { "", "ABCDE1234", "ROVER_3", "ROVER 3", "ROVER.3", "ROVER2.PDC", "ÄRGER" })
                    Assert.False(Rule(logs, "_IsFileNameValid", name), name);

                // Adds a row whose second column holds the file name.
                Ui.Get<DataGridView>(logs, "m_dgvFiles").Rows.Add(null, "BASE0312.PDC");
                // The full name with its extension is compared without regard to case; the bare
                // name on the next line does not match.
                Assert.True(Rule(logs, "_IsFileNameAlreadyTaken", "base0312.PDC"));
                Assert.False(Rule(logs, "_IsFileNameAlreadyTaken", "BASE0312"));
            }
        }

        [Fact]
        public void FileDetailsShowTheFilesInfoButNotOnASPANSEDevice()
        {
            Open(0, 4);
            // Filled by read from inside the info dialog's modal loop.
            string[] shown = null;
            Action<Form> read = f =>
            {
                // Reads the six fields named _txtFileInfo followed by each label.
                shown = new[] { "Name", "Type", "Size", "FirstLog", "LastLog", "Details" }.Select(l => Ui.Get<Control>(f, "_txtFileInfo" + l).Text).ToArray();
                Ui.Get<Button>(f, "_btnFileInfoOK").PerformClick();
            };
            // Waits until the details are filled, because they arrive with a later reply.
            OnNextForm(f => f is DLFileInfoForm && Ui.Get<TextBox>(f, "_txtFileInfoDetails").Text != "", read);
            Select(0);
            Button("m_btnLogsFileInfo").PerformClick();
            // The size shows KB and then the exact byte count, grouped by the current culture; the
            // times are local renderings of UTC times.
            Assert.Equal(new[] { "BASE0312.PDC", "Log", "20 KB (" + 20480.ToString("N0") + " bytes)",
                new DateTime(2024, 3, 12, 8, 56, 22, DateTimeKind.Utc).ToLocalTime().ToString(),
                new DateTime(2024, 3, 12, 9, 56, 22, DateTimeKind.Utc).ToLocalTime().ToString() }, shown.Take(5));
            // Splitting on both CR and LF with empty entries removed accepts either line ending.
            Assert.Equal(new[] { "Satellite range information", "Raw ephemeris", "Ionospheric corrections" }, shown[5].Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));

            OnNextForm(f => f is DLFileInfoForm && Ui.Get<TextBox>(f, "_txtFileInfoDetails").Text != "", read);
            Select(1);
            // A double-click opens the same info form as the File Info button.
            Ui.Call(_logs, "_dgvFiles_DoubleClick", Files, EventArgs.Empty);
            Assert.Equal("ROVER.PDC", shown[0]);

            // Closed before its reply comes: the late reply is dropped and the dialog goes on.
            _main.Signal("STOP");
            // Closes the form at once, without waiting for its details.
            OnNextForm(f => f is DLFileInfoForm, f => Ui.Get<Button>(f, "_btnFileInfoOK").PerformClick());
            Button("m_btnLogsFileInfo").PerformClick();
            _main.Signal("CONT");
            Button("m_btnLogsRefresh").PerformClick();
            _main.Expect("> GetDLFileList CFG-1001");
            Ui.Until(() => Files.Rows.Count == 4 && Ui.Get<object>(_form, "_progress") == null);

            // Device 1 is SPANSE-2002, which has two files.
            Ui.Get<ListBox>(_form, "_lstDevices").SelectedIndex = 1;
            Ui.Get<TabControl>(_form, "tabCtrlWelterexExplorer").SelectedIndex = 2;
            Ui.Until(() => Files.Rows.Count == 2 && Ui.Get<object>(_form, "_progress") == null);
            // The File Info button is hidden for this device.
            Assert.False(Button("m_btnLogsFileInfo").Visible);
            shown = null;
            // Disposing the timer after the double-click ends the wait, since no info form opens
            // on this device.
            using (OnNextForm(f => f is DLFileInfoForm, read))
            {
                Select(0);
                Ui.Call(_logs, "_dgvFiles_DoubleClick", Files, EventArgs.Empty);
            }
            Assert.Null(shown);
        }

        [Fact]
        public void FormatOnACFDeviceIsRefusedWhileAGroupRunsAndOtherwiseFormatsTheCFCard()
        {
            // Starts a group on CFG-1001 over the pipe before the dialog opens, so the Groups part
            // sees it running.
            ActivateDLGroupCommand start = new ActivateDLGroupCommand("CFG-1001");
            start.Operation.Command.Params.AddItem("groupName", "ROVER");
            start.Send();
            _main.Expect("> ActivateDLGroup CFG-1001 groupName=ROVER");
            Open(0, 4);
            GroupsControl groups = Ui.Get<GroupsControl>(_form, "_groupsPart");
            Ui.Until(() => groups.IsGroupRunning());
            Ui.AnswerNextMessageBox(DialogResult.OK);
            Button("m_btnSDCardFormat").PerformClick();
            // Format is refused while a group runs.
            Assert.Equal(new[] { Text("MB_CFCardFormatWriteBusy_Message") }, Ui.Answered);

            // Stop on the Group Management tab.
            Ui.Call(groups, "_btnGroupStop_Click", null, EventArgs.Empty);
            Ui.Until(() => !groups.IsGroupRunning());
            // Yes answers the format question and OK answers the done notice; the busy notice from
            // before makes three answers.
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.AnswerNextMessageBox(DialogResult.OK);
            Button("m_btnSDCardFormat").PerformClick();
            _main.Expect("> DoCFCardFormat CFG-1001");
            // Formatting empties the file list.
            Ui.Until(() => Ui.Answered.Count == 3 && Files.Rows.Count == 0 && Ui.Get<object>(_form, "_progress") == null);
            Assert.Equal(new[] { Text("_lblCFCardFormatBlurb"), Text("MB_CFCardFormatDone_Message") }, Ui.Answered.Skip(1));
        }

        [Fact]
        public void FormatOnASPANSEDeviceIsOffWhileAFileIsOpenAndOtherwiseFormatsTheSDCard()
        {
            // INSRUN2.PDC is open on this device, so Format starts disabled.
            Open(1, 2);
            Button format = Button("m_btnSDCardFormat");
            Assert.False(format.Enabled);

            // The logger closes INSRUN2.PDC: the sample model with that file closed.
            XmlDocument model = new XmlDocument();
            // The same model path, relative to the test output folder, that MainApplicationStandIn
            // uses by default.
            model.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/MainApplication/model.xml"));
            // Marks the item whose filename is INSRUN2.PDC as closed.
            model.SelectSingleNode("//item[filename='INSRUN2.PDC']/isOpen").InnerText = "false";
            Directory.CreateDirectory(_temp);
            model.Save(Path.Combine(_temp, "model.xml"));
            // Dispose drops the pipe connection, so the dialog's next command connects to the new
            // process.
            _main.Dispose();
            _main = new MainApplicationStandIn(Path.Combine(_temp, "model.xml"));
            // The refreshed list from the edited model has no open file, which enables Format.
            Button("m_btnLogsRefresh").PerformClick();
            Ui.Until(() => Files.Rows.Count == 2 && format.Enabled);

            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.AnswerNextMessageBox(DialogResult.OK);
            format.PerformClick();
            _main.Expect("> DoSDCardFormat SPANSE-2002");
            Ui.Until(() => Ui.Answered.Count == 2 && Files.Rows.Count == 0 && Ui.Get<object>(_form, "_progress") == null);
            // On an SD device the format question shows the SD blurb.
            Assert.Equal(new[] { Text("_lblCFCardFormatBlurbSD"), Text("MB_CFCardFormatDone_Message") }, Ui.Answered);
        }
    }
}
