/*
 * Drives the data-logger explorer dialog end to end. Each test starts it through Program.Start and
 * reaches its private controls by field name with Ui.Get. It then acts on them and waits, with
 * Ui.Until or _main.Expect, for the commands the main application receives and for the replies the
 * dialog shows. xUnit's IClassFixture gives every test of the class the same main-application
 * object, so its state carries from test to test. Dispose resets the connect values and only hides
 * the form the test opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.Dialogs.DLExplorer;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data-logger explorer dialog, started as its Program starts it, against the
    /// main-application stand-in serving its sample model (CFG-1001, then SPANSE-2002).
    /// </summary>
    public class DLExplorerTests : IClassFixture<MainApplicationStandIn>, IDisposable
    {
        /// <summary>
        /// Shared through IClassFixture, so one instance answers every test in this class.
        /// </summary>
        readonly MainApplicationStandIn _main;
        /// <summary>
        /// Kept from Open so the close test can run Application.Run on the same context that owns
        /// the form.
        /// </summary>
        ApplicationContext _start;
        /// <summary>
        /// Set by Open; Dispose hides it only when a test got that far.
        /// </summary>
        DLExplorerForm _form;

        public DLExplorerTests(MainApplicationStandIn main)
        {
            _main = main;
            // Cleared before each test so the form built by Open uses its default colours; in this
            // class only the theme test sets it to 1.
            Ui.SetConnectValue("ColorSchemeChanged", null);
        }

        public void Dispose()
        {
            Ui.SetConnectValue("ColorSchemeChanged", null);
            Ui.SetConnectValue("ThemeName", null);
            // Hidden, not disposed: a reply still on its way must find the form's handles.
            if (_form != null)
                _form.Hide();
        }

        /// <summary>
        /// Starts the dialog and waits until the first device's port settings are shown.
        /// </summary>
        DLExplorerForm Open()
        {
            _start = Program.Start();
            _form = (DLExplorerForm)_start.MainForm;
            // The wait needs three things: the ports part built, its port grid filled from the
            // first device's reply, and the spinner gone. This way every test starts with no
            // request pending.
            Ui.Until(() => Part<object>("_portsSettingsPart") != null && Grid("_dgvPorts").Rows.Count > 0 && Part<object>("_progress") == null);
            return _form;
        }

        T Part<T>(string field)
        {
            // Looks the field up on the form last opened, so Open must have set _form first.
            return Ui.Get<T>(_form, field);
        }

        DataGridView Grid(string name)
        {
            // The grids live on the ports settings part, not on the form, so the lookup goes
            // through that part first.
            return Ui.Get<DataGridView>(Part<PortsSettingsControl>("_portsSettingsPart"), name);
        }

        static string[] Column(DataGridView grid, int column)
        {
            // Convert.ToString turns a null cell value into an empty string, so an empty cell
            // compares as "" instead of throwing.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        [Fact]
        public void OpenListsTheDevicesAndShowsTheFirstOnesPortsWhileTheSpinnerShowsTheWait()
        {
            Open();
            ListBox devices = Part<ListBox>("_lstDevices");
            // Each list item keeps its device label in _label. The order follows the model, and
            // the first item is selected so its ports fill the grids.
            Assert.Equal(new[] { "CFG-1001", "SPANSE-2002" }, devices.Items.Cast<DeviceListItem>().Select(i => Ui.Get<string>(i, "_label")));
            Assert.Equal(0, devices.SelectedIndex);
            Assert.Equal(new[] { "COM1", "COM2" }, Column(Grid("_dgvPorts"), 0));
            // _dgvCom3 holds the first device's extra ports; for SPANSE-2002 it is hidden and
            // _dvgEthernet is shown instead.
            Assert.Equal(new[] { "COM3", "USB1" }, Column(Grid("_dgvCom3"), 0));
            Assert.Equal("Data Logger Explorer", _form.Text);

            // The port refresh is clicked between STOP and CONT, and the spinner field is read in
            // between, so the spinner is caught while that refresh is outstanding. The final wait
            // lets the refresh finish so nothing is pending when the form is hidden.
            _main.Signal("STOP");
            Ui.Get<Button>(Part<PortsSettingsControl>("_portsSettingsPart"), "_btnPortRefresh").PerformClick();
            Form spinner = Part<Form>("_progress");
            _main.Signal("CONT");
            Assert.True(spinner.Visible);
            Ui.Until(() => Part<Form>("_progress") == null && Grid("_dgvPorts").Rows.Count > 0);
        }

        [Fact]
        public void RefreshButtonAndMainApplicationRefreshReloadTheList()
        {
            Open();
            ListBox devices = Part<ListBox>("_lstDevices");
            // The item object itself is kept because the count stays 2 after a reload; only a new
            // object at index 0 shows the list was rebuilt.
            object first = devices.Items[0];
            Ui.Get<Button>(_form, "_btnDevicesRefresh").PerformClick();
            _main.Expect("> GetDevices DRASAFEN config");
            Ui.Until(() => devices.Items.Count == 2 && devices.Items[0] != first);

            first = devices.Items[0];
            // A refresh sent from the main application's side must reload the list the same way as
            // the button does, and it is answered OK.
            _main.SendRefresh();
            _main.Expect("Refresh answered: OK");
            Ui.Until(() => devices.Items.Count == 2 && devices.Items[0] != first);
        }

        [Fact]
        public void PortSettingsOfASPANSEDeviceApplyResetAndWarn()
        {
            Open();
            // Index 1 is SPANSE-2002, whose reply fills the Ethernet grid with one row.
            Part<ListBox>("_lstDevices").SelectedIndex = 1;
            DataGridView ethernet = Grid("_dvgEthernet");
            Ui.Until(() => ethernet.Rows.Count == 1);
            Assert.True(ethernet.Visible);
            Assert.False(Grid("_dgvCom3").Visible);
            Assert.Equal(new[] { "COM1", "COM2" }, Column(Grid("_dgvPorts"), 0));
            Label warning = Ui.Get<Label>(Part<PortsSettingsControl>("_portsSettingsPart"), "lblWarning");

            // Editing the address cell raises the IP address warning before anything is sent.
            ethernet.Rows[0].Cells[1].Value = "192.168.74.20";
            Assert.Equal(_form.Language.GetString("IPAddressWarning"), warning.Text);
            // Apply sends the settings and then reads them back, so the grid is rebuilt from the
            // reply and the warning is cleared.
            Ui.Get<Button>(Part<PortsSettingsControl>("_portsSettingsPart"), "_btnPortApply").PerformClick();
            _main.Expect("> SetPortSettings SPANSE-2002");
            _main.Expect("> GetPortSettings SPANSE-2002");
            Ui.Until(() => ethernet.Rows.Count == 1 && warning.Text == "");
            Assert.Equal("192.168.74.20", ethernet.Rows[0].Cells[1].Value);

            // ETH1 is powered: a TCP device, which gets the extra warning.
            ethernet.Rows[0].Cells[4].Value = "UDP";
            Assert.Equal(_form.Language.GetString("ProtocolTypeResetWarning") + _form.Language.GetString("TCPProtocolTypeResetWarning"), warning.Text);

            // The factory reset asks for confirmation, so Yes is queued before the click and the
            // message box does not block the test.
            Ui.AnswerNextMessageBox(DialogResult.Yes);
            Ui.Get<Button>(Part<PortsSettingsControl>("_portsSettingsPart"), "_btnPortFactoryReset").PerformClick();
            _main.Expect("> ResetDLPorts SPANSE-2002");
            // After the reset the row shows the model's values again, undoing both the address and
            // the protocol set above.
            Ui.Until(() => ethernet.Rows.Count == 1 && (string)ethernet.Rows[0].Cells[1].Value == "192.168.74.10" && (string)ethernet.Rows[0].Cells[4].Value == "TCP");
        }

        [Fact]
        public void ReceiverStatusShowsTheTranslatedCardStatusAndCopiesItsKeys()
        {
            Open();
            // Tab 1 holds the card status, and selecting it asks for the current device's card
            // status.
            Part<TabControl>("tabCtrlWelterexExplorer").SelectedIndex = 1;
            CFCardControl card = Part<CFCardControl>("_cfCardPart");
            _main.Expect("> GetCFCardStatus CFG-1001");
            DataGridView status = Ui.Get<DataGridView>(card, "_dgvCFCardStatus");
            Ui.Until(() => status.Rows.Count == 3);
            Assert.Equal("CF Card", Ui.Get<ComboBox>(card, "_cmbStatusCategory").Text);
            Assert.Equal(new[] { "Capacity", "CF1 Free Space", "CF1 Used Space" }, Column(status, 0));
            Assert.Equal(new[] { "OK", "1024", "873" }, Column(status, 1));

            // The clipboard gets the untranslated keys, not the grid's text. There is one category
            // line, then one tab-indented line per row with label and value separated by a tab,
            // and the CF1 prefix is kept before the label key.
            Ui.Get<Button>(card, "_btnCFCardCopyToClipboard").PerformClick();
            string n = Environment.NewLine;
            Assert.Equal("CFSTAT_CAT_CARD" + n + "\tCFSTAT_FC_LBL1\tCFSTAT_OK" + n + "\tCF1 CFSTAT_FC_LBL2\t1024" + n + "\tCF1 CFSTAT_FC_LBL3\t873" + n, Clipboard.GetText());

            // SPANSE-2002 is asked for its SD card status instead, and its two rows replace the
            // three CF card rows in the same grid.
            Part<ListBox>("_lstDevices").SelectedIndex = 1;
            Part<TabControl>("tabCtrlWelterexExplorer").SelectedIndex = 1;
            _main.Expect("> GetSDCardStatus SPANSE-2002");
            Ui.Until(() => status.Rows.Count == 2);
            Assert.Equal(new[] { "Status", "SD1 Free Space" }, Column(status, 0));
        }

        [Fact]
        public void F1SendsTheVisibleTabsHelpTopicAndCloseEndsTheProgram()
        {
            Open();
            // The key handler is called directly by name. The help topic sent follows the selected
            // tab: the ports topic on tab 0, the CF card topic on tab 1.
            Ui.Call(_form, "DLExplorerForm_KeyDown", _form, new KeyEventArgs(Keys.F1));
            _main.Expect("> Help DRASAFEN value=DL_EXPLORER_PORTS_TAB");
            Part<TabControl>("tabCtrlWelterexExplorer").SelectedIndex = 1;
            Ui.Call(_form, "DLExplorerForm_KeyDown", _form, new KeyEventArgs(Keys.F1));
            _main.Expect("> Help DRASAFEN value=DL_EXPLORER_CFCARD_TAB");

            Button close = Part<Button>("btnClose");
            // BeginInvoke queues the click, which runs only once Application.Run starts the
            // message loop on _start; the loop ends when the click closes the main form.
            _form.BeginInvoke((MethodInvoker)close.PerformClick);
            Application.Run(_start);
            Assert.False(_form.Visible);
            Assert.True(DLExplorerForm._bClosed);
            // Closing also tells the main application to hide the first device's logger.
            _main.Expect("> HideDL CFG-1001");
        }

        [Fact]
        public void ThemeFileIsReadThroughIniFile()
        {
            // The theme folder is beside the running program, here the test host.
            string themes = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Themes");
            string light = Path.Combine(themes, "Light.theme");
            // Only a folder this test created is removed in the finally block; an existing one is
            // left in place.
            bool made = !Directory.Exists(themes);
            Directory.CreateDirectory(themes);
            // ColorSchemeChanged set to 1 with ThemeName Light makes the form read Light.theme
            // from that folder.
            Ui.SetConnectValue("ColorSchemeChanged", 1);
            Ui.SetConnectValue("ThemeName", "Light");
            try
            {
                // A theme read in full keeps its colours, on the form and on its parts; a colour
                // in it that does not parse makes the Light theme fall back to its built-in colours.
                File.WriteAllText(light, "[EXPLORER]\nmain_Back_Color=#303848\nheading_Back_Color=#00FF00\nbtn_Back_Color=#C08030\n");
                Open();
                Part<TabControl>("tabCtrlWelterexExplorer").SelectedIndex = 1;
                // main_Back_Color goes to panels, heading_Back_Color to headings such as
                // lblPortSettings, and btn_Back_Color to buttons, on the form and on the ports
                // part alike.
                Assert.Equal(Color.FromArgb(0x30, 0x38, 0x48), Part<Panel>("panelPS").BackColor);
                Assert.Equal(Color.FromArgb(0xC0, 0x80, 0x30), Part<Button>("btnClose").BackColor);
                PortsSettingsControl ports = Part<PortsSettingsControl>("_portsSettingsPart");
                Assert.Equal(Color.FromArgb(0x00, 0xFF, 0x00), Ui.Get<Label>(ports, "lblPortSettings").BackColor);
                Assert.Equal(Color.FromArgb(0xC0, 0x80, 0x30), Ui.Get<Button>(ports, "_btnPortApply").BackColor);
                // The button colour now holds G, which is not a hex digit. The whole theme is
                // dropped and btnClose gets the Light theme's built-in colour.
                File.WriteAllText(light, "[EXPLORER]\nmain_Back_Color=#303848\nbtn_Back_Color=#C0803G\n");
                using (DLExplorerForm form = new DLExplorerForm())
                    Assert.Equal(Color.FromArgb(0x9F, 0xBA, 0xCD), Ui.Get<Button>(form, "btnClose").BackColor);
                // Without the main application's key the built-in colours are used too.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\WelteRex Inc.", false);
                using (DLExplorerForm form = new DLExplorerForm())
                    Assert.Equal(Color.FromArgb(0x9F, 0xBA, 0xCD), Ui.Get<Button>(form, "btnClose").BackColor);
            }
            finally
            {
                // The theme file is removed even when an assertion fails, so a DLExplorerForm
                // built by another test reads no theme.
                File.Delete(light);
                if (made)
                    Directory.Delete(themes);
            }
        }

        [Fact]
        public void HexToColorReadsOnlyHashAndSixDigits()
        {
            // Both digit cases are read: "#0aFF10" gives R 0x0A, G 0xFF and B 0x10.
            Assert.Equal(Color.FromArgb(0xCE, 0xDB, 0xE0), DLExplorerForm.HexToColor("#CEDBE0"));
            Assert.Equal(Color.FromArgb(0x0A, 0xff, 0x10), DLExplorerForm.HexToColor("#0aFF10"));
            // Without the leading hash, or with only three digits, the result is Color.Black
            // instead of an exception.
            Assert.Equal(Color.Black, DLExplorerForm.HexToColor("CEDBE0"));
            Assert.Equal(Color.Black, DLExplorerForm.HexToColor("#FFF"));
        }

        [Fact]
        public void FileSizesAndTimesConvert()
        {
            Assert.Equal("512 B", DLFileUtils.BytesToShortSize(512));
            // 1536 / 1024 = 1.5. The expected text formats 1.5 with the current culture's decimal
            // separator.
            Assert.Equal(1.5 + " KB", DLFileUtils.BytesToShortSize(1536));
            // 3 * 1024 * 1024 divides evenly to 3, so the text has no decimals.
            Assert.Equal("3 MB", DLFileUtils.BytesToShortSize(3 * 1024 * 1024));
            // 2024-03-12 09:15:30 as FAT date and time words.
            Assert.Equal(new DateTime(2024, 3, 12, 9, 15, 30, DateTimeKind.Utc).ToLocalTime().ToString(),
                DLFileUtils.DateTimeToLocal((44 << 9) | (3 << 5) | 12, (9 << 11) | (15 << 5) | 15));
            // GPS week 2305 began on 2024-03-10; GPS time is 18 leap seconds ahead of UTC.
            Assert.Equal(new DateTime(2024, 3, 12, 8, 56, 22, DateTimeKind.Utc).ToLocalTime(), DLFileUtils.GPSToLocalDateTime(2305, 205000));
        }

        [Fact]
        public void GetStringFallsBackToTheKey()
        {
            // Loads the dialog's own resource table from the dialog's assembly.
            LanguageManager language = new LanguageManager(null, "DRASAFEN.Dialogs.DLExplorer.localization", typeof(DLExplorerForm).Assembly);
            Assert.Equal("Factory Reset", language.GetString("MB_FactoryResetPorts_Title"));
            // A key the table lacks comes back unchanged, so a missing translation shows its key
            // instead of an empty string.
            Assert.Equal("SDSTAT_NO_SUCH_LABEL", language.GetString("SDSTAT_NO_SUCH_LABEL"));
        }

        [Fact]
        public void SpinnerClosesWhenEveryStartIsStopped()
        {
            Open();
            // The spinner keeps a count, so two starts need two stops before the form goes away.
            _form.StartProgress();
            _form.StartProgress();
            Form spinner = Part<Form>("_progress");
            Assert.True(spinner.Visible);
            _form.StopProgress();
            // After one stop the same spinner form is still in place, not a new one.
            Assert.Same(spinner, Part<Form>("_progress"));
            _form.StopProgress();
            Assert.Null(Part<Form>("_progress"));
            // Extra stops do not drive the count below zero: the next start shows it again.
            _form.DecreaseSpinningCounter();
            _form.StartProgress();
            Assert.NotNull(Part<Form>("_progress"));
            _form.StopProgress();
            Assert.Null(Part<Form>("_progress"));
        }
    }
}
