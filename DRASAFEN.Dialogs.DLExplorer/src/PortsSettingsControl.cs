/*
 * Reads a device's port list over the named-pipe commands, spreads it over three grids, and sends
 * the edited rows back. RefreshContent clears the grids, disables the buttons and sends a
 * GetPortSettingsCommand. _OnGetPortSettingsMessage fills the grids on the UI thread and turns the
 * buttons back on. Apply packs the rows of all three grids into one SetPortSettingsCommand, with
 * ten slots per port, and its reply starts another refresh. The ETH1 values from the last reply
 * are kept as a baseline, so edits in the Ethernet grid can be compared against them and a warning
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRASAFEN.Schemas;
using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Edits a device's port settings in three grids: general serial ports, the COM3 or other
    /// remaining port with its type, and, for SPANSE-based devices, the ETH1 addresses and
    /// protocol.
    /// </summary>
    public class PortsSettingsControl : UserControl
    {
        #region Members
        /// <summary>
        /// Gives the localized strings, the current device name, the progress display and the
        /// SPANSE flag. It is null until the constructor body runs.
        /// </summary>
        private DLExplorerForm _mainForm;
        /// <summary>
        /// Replaced by each get-settings reply and read only while that reply fills the grids.
        /// </summary>
        private XmlPorts _ports;
        /// <summary>
        /// Taken from the ETH1 row's power flag, so "ON" makes it true. It only decides whether the
        /// TCP text is added to the protocol warning.
        /// </summary>
        private bool _isTCPDeviceType;
        /// <summary>
        /// "-1" means not loaded yet. No comparison sees it, because the Ethernet grid is empty
        /// until ETH1 is read.
        /// </summary>
        private string _protocolTypeValue = "-1";
        /// <summary>
        /// Baselines for the IP address, mask and gateway cells. They are overwritten from the
        /// speed, parity and echo fields of the ETH1 reply.
        /// </summary>
        private string _initIPAddress = "-1";
        private string _initIPMask = "-1";
        private string _initGateway = "-1";
        #endregion

        #region Constructors
        public PortsSettingsControl(DLExplorerForm mainForm):base()
        {
            InitializeComponent();
            _mainForm = mainForm;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the localized texts and switches the layout between SPANSE and other devices. Call
        /// it again when the current device changes, because visibility and grid height depend on
        /// it.
        /// </summary>
        public void UpdateUI()
        {
            // Button texts are looked up by each button's control Name, so renaming a button in
            // the designer changes its lookup key.
            _btnPortFactoryReset.Text = _mainForm.Language.GetString(_btnPortFactoryReset.Name);
            _btnPortApply.Text = _mainForm.Language.GetString(_btnPortApply.Name);
            _btnPortRefresh.Text = _mainForm.Language.GetString(_btnPortRefresh.Name);

            for (int i = 0; i < _dgvPorts.Columns.Count; i++)
            {
                // Header keys are built from the column index, for example "_dgvPortsCol2" for
                // Speed. Reordering columns changes which text each one gets.
                _dgvPorts.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvPortsCol" + i);
            }

            // SPANSE devices show the Ethernet grid and the warning, and hide the COM3 grid and
            // the Powered column (index 1). Other devices get the reverse.
            _dgvCom3.Visible = !_mainForm.IsCurrentDeviceSPANSEBased();
            _dvgEthernet.Visible = _mainForm.IsCurrentDeviceSPANSEBased();
            _dgvPorts.Columns[1].Visible = !_mainForm.IsCurrentDeviceSPANSEBased();
            lblWarning.Visible = _mainForm.IsCurrentDeviceSPANSEBased();
            if (_mainForm.IsCurrentDeviceSPANSEBased())
            {
                // On SPANSE devices COM3 stays in this grid, so it is one row taller than the
                // 85-pixel non-SPANSE layout.
                _dgvPorts.Size = new System.Drawing.Size(_dgvPorts.Width, 85 + _dgvPorts.RowTemplate.Height);
                for (int i = 0; i < _dvgEthernet.Columns.Count; i++)
                {
                    _dvgEthernet.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvEthCol" + i);
                }

                // Pending Ethernet edits keep their warning across a UI refresh such as a language
                // change. Otherwise the warning is cleared.
                if (!_isEthernetSettingsChanged())
                    lblWarning.Text = "";
            }
            else
            {
                // Non-SPANSE devices drop from the designer's 107-pixel height to 85.
                _dgvPorts.Size = new System.Drawing.Size(_dgvPorts.Width, 85);
                // Headers for the three COM3 columns use the keys "_dgvCom3Col0" to
                // "_dgvCom3Col2".
                for (int i = 0; i < _dgvCom3.Columns.Count; i++)
                {
                    _dgvCom3.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvCom3Col" + i);
                }
            }
        }
        /// <summary>
        /// Clears all three grids and disables the buttons. They come back only when the reply
        /// reaches _OnGetPortSettingsMessage.
        /// </summary>
        public void RefreshContent()
        {
            // Paired with StopProgress in the reply handler. That is the only place that stops the
            // progress display.
            _mainForm.StartProgress();
            _CommandButtonsState(false);
            _dgvPorts.Rows.Clear();
            _dgvCom3.Rows.Clear();
            _dvgEthernet.Rows.Clear();

            string currentDevice = _mainForm.GetCurrentDevice();
            GetPortSettingsCommand command = new GetPortSettingsCommand(currentDevice);
            // The handler is attached to this command object only and detaches itself when its
            // reply arrives.
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetPortSettingsMessage);
            command.Send();
        }

        /// <summary>
        /// All three buttons move together, so no second command can be started from this control
        /// while one is outstanding.
        /// </summary>
        private void _CommandButtonsState(bool state) 
        {
            _btnPortRefresh.Enabled = state;
            _btnPortFactoryReset.Enabled = state;
            _btnPortApply.Enabled = state;
        }

        /// <summary>
        /// Covers the main and COM3 grids only. The Ethernet grid is not switched here.
        /// </summary>
        private void _SetControlsState(bool state)
        {
            _dgvPorts.Enabled = state;
            _dgvCom3.Enabled = state;
        }
        private void _PortsSettingsControl_Load(object sender, EventArgs e)
        {
            // The grids stay disabled until a reply with at least one port arrives.
            _SetControlsState(false);
        }

        #region Data Handlers

        /// <summary>
        /// Has the same signature as the reply handlers, so BeginInvoke can post them back to the
        /// UI thread with their original arguments.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
        private void _OnGetPortSettingsMessage(object sender, CommandEventArgs args)
        {
            // The reply can arrive off the UI thread. The handler re-posts itself with the same
            // arguments through BeginInvoke before touching any grid.
            if (!_dgvPorts.InvokeRequired)
            {
                // Reads the port list from the reply message.
                _ports = args.Operation.Message.Ports;
                _mainForm.StopProgress();
                // Cleared again here: when two requests are out (showing the dialog sends two),
                // the second reply would otherwise add its rows to the first one's.
                _dgvPorts.Rows.Clear();
                _dgvCom3.Rows.Clear();
                _dvgEthernet.Rows.Clear();

                // A reply with ports enables the grids. An empty reply leaves them in whatever
                // state they had.
                if (_ports.Count > 0)
                    _SetControlsState(true);

                foreach (XmlObject port in _ports)
                {
                    string name = port.Get("name");
                    // Only the exact string "ON" checks the box. Any other value leaves it
                    // unchecked.
                    bool powered = port.Get("power") == "ON";
                    string speed = port.Get("speed");
                    string parity = port.Get("parity");
                    string dataBits = port.Get("dataBits");
                    string stopBits = port.Get("stopBits");
                    string handshake = port.Get("handshake");
                    string echo = port.Get("echo");
                    string breaks = port.Get("breaks");
                    string deviceType = port.Get("type");

                    // Rows go to one of three grids by name. USB ports never enter the main grid.
                    // COM3 on non-SPANSE devices and ETH1 on SPANSE devices get their own grids.
                    // Any other name that fails this test, including USB ports, lands in _dgvCom3.
                    if (!name.StartsWith("USB") && ((name != "COM3" && !_mainForm.IsCurrentDeviceSPANSEBased()) || (name != "ETH1" && _mainForm.IsCurrentDeviceSPANSEBased()))) 
                    {
                        // Cells are positional and follow the designer's nine columns: name,
                        // powered, speed, parity, data bits, stop bits, handshake, echo, break.
                        _dgvPorts.Rows.Add(new object[] { name, powered, speed, parity, dataBits, stopBits, handshake, echo, breaks });
                    }
                    else if (name == "ETH1" && _mainForm.IsCurrentDeviceSPANSEBased()) 
                    {
                        // ETH1 reuses the generic port fields: speed holds the IP address, parity
                        // the mask, echo the gateway, and type the protocol ("0" is UDP, anything
                        // else TCP). These values become the baseline that
                        // _isEthernetSettingsChanged compares against.
                        _initIPAddress = speed;
                        _initIPMask = parity;
                        _initGateway = echo;
                        _protocolTypeValue = deviceType == "0" ? "UDP" : "TCP";
                        // The ETH1 power flag is reused as the TCP-device flag that
                        // _dvgEthernet_CellValueChanged reads.
                        _isTCPDeviceType = powered;
                        // The protocol text is always "UDP" or "TCP", which are the two items of
                        // the ProtocolType combo column.
                        _dvgEthernet.Rows.Add(new object[] { name, speed, parity, echo, _protocolTypeValue});
                        lblWarning.Text = ""; 
                    }
                    else 
                    {
                        // Three cells: name, powered flag and the raw type string for the Type
                        // combo.
                        _dgvCom3.Rows.Add(new object[] { name, powered, deviceType});
                    }
                }

                // The first port is always reported as powered and cannot be switched off here, so
                // Apply always sends ON for it.
                if (_dgvPorts.Rows.Count > 0)
                {
                    _dgvPorts.Rows[0].Cells["portPowered"].Value = true;
                    _dgvPorts.Rows[0].Cells["portPowered"].ReadOnly = true;
                }
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetPortSettingsMessage);
                // Turned back on only after every grid is filled, so Apply can never read a
                // half-built grid.
                _CommandButtonsState(true);
            }
            else
            {
                // BeginInvoke queues the call and returns at once. The reply thread does not wait
                // for the grids to be filled.
                OnMessageDelegate d = new OnMessageDelegate(_OnGetPortSettingsMessage);
                BeginInvoke(d, new object[] { sender, args });
            }
        }
        #endregion

        /// <summary>
        /// Builds one SetPortSettingsCommand from the rows in this order: the main grid, then
        /// Ethernet, then COM3. Every row becomes a ten-slot item.
        /// </summary>
        private void _btnPortApply_Click(object sender, EventArgs e)
        {
            // With EditOnEnter a cell can still be in edit mode. Committing pushes its text into
            // Value before the rows are read; otherwise the last edited cell would be sent with
            // its previous value.
            _dgvPorts.CommitEdit(DataGridViewDataErrorContexts.Commit);
            _CommandButtonsState(false);

            string currentDevice = _mainForm.GetCurrentDevice();
            SetPortSettingsCommand command = new SetPortSettingsCommand(currentDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnSetPortSettingsMessage);

            foreach (DataGridViewRow row in _dgvPorts.Rows)
            {
                    string name = (string)row.Cells[0].Value;
                    // Convert.ToBoolean accepts both the bool put in by the reply handler and the
                    // "True"/"False" strings the check box column stores. An empty cell gives
                    // false.
                    string power = Convert.ToBoolean(row.Cells[1].Value) ? "ON" : "OFF";
                    string speed = (string)row.Cells[2].Value;
                    string parity = (string)row.Cells[3].Value;
                    string dataBits = (string)row.Cells[4].Value;
                    string stopBits = (string)row.Cells[5].Value;
                    string handshake = (string)row.Cells[6].Value;
                    string echo = (string)row.Cells[7].Value;
                    string breaks = (string)row.Cells[8].Value;
                    // Serial ports send an empty tenth slot, which the Ethernet and COM3 rows use
                    // for other values.
                    string factoryReset = "";

                    // The slot order must match what the device expects: name, power, speed,
                    // parity, data bits, stop bits, handshake, echo, breaks, then the tenth slot.
                    command.Operation.Command.Ports.AddItem(new object[] { name, power, speed, parity, dataBits, stopBits, handshake, echo, breaks, factoryReset });
            }

            foreach (DataGridViewRow row in _dvgEthernet.Rows)
            {
                string name = (string)row.Cells[0].Value;
                // This mirrors the read mapping: IP in the speed slot, mask in parity, gateway in
                // echo, and the protocol text in breaks.
                string power = "OFF";
                string speed = (string)row.Cells[1].Value;
                string parity = (string)row.Cells[2].Value;
                string dataBits = "";
                string stopBits = "";
                string handshake = "";
                string echo = (string)row.Cells[3].Value;
                string breaks = (string)row.Cells[4].Value;
                // The factoryReset slot of the Ethernet row carries a protocol-changed flag. For
                // example, if the device loaded as TCP and the user picks UDP, this sends "1"; an
                // unchanged protocol sends "0".
                string factoryReset = _protocolTypeValue.Equals((string)_dvgEthernet.Rows[0].Cells[4].Value) ? "0" : "1";

                command.Operation.Command.Ports.AddItem(new object[] { name, power, speed, parity, dataBits, stopBits, handshake, echo, breaks, factoryReset });
            }            

            foreach (DataGridViewRow row in _dgvCom3.Rows)
            {
                // COM3 rows send only name, power and type. Every serial slot is empty.
                string name = (string)row.Cells[0].Value;
                string power = Convert.ToBoolean(row.Cells[1].Value) ? "ON" : "OFF";
                string speed = "";
                string parity = "";
                string dataBits = "";
                string stopBits = "";
                string handshake = "";
                string echo = "";
                string breaks = "";
                // For this grid the last slot carries the selected type rather than a
                // factory-reset value.
                string deviceType = Convert.ToString(row.Cells[2].Value);

                command.Operation.Command.Ports.AddItem(new object[] { name, power, speed, parity, dataBits, stopBits, handshake, echo, breaks, deviceType });
            }
            

            // The buttons stay disabled until _OnSetPortSettingsMessage, which reloads the
            // settings from the device.
            command.Send();
        }

        /// <summary>
        /// Runs when the device answers the settings change.
        /// </summary>
        private void _OnSetPortSettingsMessage(object sender, CommandEventArgs args)
        {
            if (!_dgvPorts.InvokeRequired)
            {
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnSetPortSettingsMessage);
                // Reloading shows what the device actually holds after the change and resets the
                // Ethernet baseline; it disables the buttons again until the reload arrives.
                _CommandButtonsState(true);
                RefreshContent();
            }
            else
            {
                OnMessageDelegate d = new OnMessageDelegate(_OnSetPortSettingsMessage);
                BeginInvoke(d, new object[] { sender, args });
            }
        }

        private void _btnPortRefresh_Click(object sender, EventArgs e)
        {
            RefreshContent();
        }

        /// <summary>
        /// Asks before resetting the ports. Only a No answer cancels.
        /// </summary>
        private void _btnPortFactoryReset_Click(object sender, EventArgs e)
        {
            string title = _mainForm.Language.GetString("MB_FactoryResetPorts_Title");
            string message = _mainForm.Language.GetString("MB_FactoryResetPorts_Message");
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;
            _CommandButtonsState(false);
            string currentDevice = _mainForm.GetCurrentDevice();
            // The reset command is bound to the device name at the time of the click.
            ResetDLPortsCommand command = new ResetDLPortsCommand(currentDevice);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnResetDLPortsMessage);
            command.Send();

            // The refresh request goes out right after the reset request instead of waiting in the
            // reset reply handler. Each of the two replies turns the buttons back on when it
            // arrives.
            RefreshContent();
        }

        private void _OnResetDLPortsMessage(object sender, CommandEventArgs args)
        {
            if (!_dgvPorts.InvokeRequired)
            {
                ((OutboundCommand)sender).RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnResetDLPortsMessage);
                // Turns the buttons back on when the reset reply arrives, whatever the state of
                // the refresh sent with it.
                _CommandButtonsState(true);
            }
            else
            {
                OnMessageDelegate d = new OnMessageDelegate(_OnResetDLPortsMessage);
                BeginInvoke(d, new object[] { sender, args });
            }
        }
        /// <summary>
        /// Keeps lblWarning in step with the Ethernet row: a protocol warning, an address warning,
        /// or nothing.
        /// </summary>
        private void _dvgEthernet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // _mainForm is assigned only after InitializeComponent runs, so this handler can fire
            // before it is set. Only the first row drives the warning.
            if (_mainForm == null || !_mainForm.IsCurrentDeviceSPANSEBased() ||  e.RowIndex != 0)
                return;
            
            if (_isEthernetSettingsChanged())
            {
                // A protocol change takes precedence over an address change. TCP devices get an
                // extra warning text appended.
                if (!_protocolTypeValue.Equals((string)_dvgEthernet.Rows[0].Cells[4].Value))
                {
                    // For example, a device loaded as TCP with its ETH1 power ON, switched to UDP,
                    // shows ProtocolTypeResetWarning followed by TCPProtocolTypeResetWarning. The
                    // same switch with power OFF shows only the first text.
                    if(_isTCPDeviceType)
                        lblWarning.Text =_mainForm.Language.GetString("ProtocolTypeResetWarning") + _mainForm.Language.GetString("TCPProtocolTypeResetWarning");
                    else
                        lblWarning.Text = _mainForm.Language.GetString("ProtocolTypeResetWarning");
                }
                else
                    lblWarning.Text = _mainForm.Language.GetString("IPAddressWarning");
            }
            else
                lblWarning.Text = "";
        }

        /// <summary>
        /// With no Ethernet row there is nothing to compare, so this counts as unchanged.
        /// </summary>
        private Boolean _isEthernetSettingsChanged()
        {
            // Returns true if any of the four Ethernet cells differs from the value loaded from
            // the device.
            if ( _dvgEthernet == null || _dvgEthernet.Rows.Count <= 0 )
                return false;

            // The comparisons are ordinal string equality. A cell that differs only by a trailing
            // space, or is null, counts as changed.
            return !_initIPAddress.Equals((string)_dvgEthernet.Rows[0].Cells[1].Value) ||
               !_initIPMask.Equals((string)_dvgEthernet.Rows[0].Cells[2].Value) ||
               !_initGateway.Equals((string)_dvgEthernet.Rows[0].Cells[3].Value) ||
               !_protocolTypeValue.Equals((string)_dvgEthernet.Rows[0].Cells[4].Value);
        }
        #endregion

        /// <summary>
        /// Applies a color scheme to the heading, the warning label and the three buttons. The
        /// grids keep their designer colors.
        /// </summary>
        public  void SetColorScheme(ColorScheme clrScheme)
        {
            // Chained assignments give the heading label and its background box the same color.
            lblPortSettings.BackColor = pictureBox1.BackColor = clrScheme.clrHeadingBkColor;
            lblWarning.ForeColor = lblPortSettings.ForeColor = clrScheme.clrMainFontColor;

            _btnPortFactoryReset.BackColor = _btnPortApply.BackColor = _btnPortRefresh.BackColor = clrScheme.clrBtnBkColor;
            _btnPortFactoryReset.ForeColor = _btnPortApply.ForeColor = _btnPortRefresh.ForeColor = clrScheme.clrBtnTextColor;
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container. It is disposed only when it was created, which the null check in
        /// Dispose handles.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _btnPortApply;
        private System.Windows.Forms.Button _btnPortRefresh;
        private System.Windows.Forms.DataGridView _dgvPorts;
        private System.Windows.Forms.Button _btnPortFactoryReset;
        private System.Windows.Forms.DataGridView _dgvCom3;
        private System.Windows.Forms.DataGridView _dvgEthernet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        /// <summary>
        /// Combo column holding the COM3 type, with the items BLUETOOTH and XPORT-AR, despite its
        /// name.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn portName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn portPowered;
        private System.Windows.Forms.DataGridViewComboBoxColumn portSpeed;
        private System.Windows.Forms.DataGridViewComboBoxColumn portParity;
        private System.Windows.Forms.DataGridViewComboBoxColumn portDataBits;
        private System.Windows.Forms.DataGridViewComboBoxColumn portStopBits;
        private System.Windows.Forms.DataGridViewComboBoxColumn portHandshake;
        private System.Windows.Forms.DataGridViewComboBoxColumn portEcho;
        private System.Windows.Forms.DataGridViewComboBoxColumn portBreak;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Combo column with the items UDP and TCP. Its value is compared with _protocolTypeValue
        /// to detect a protocol change.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ProtocolType;
        /// <summary>
        /// Shows the Ethernet change warnings and is visible only for SPANSE devices.
        /// </summary>
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPortSettings;

        /// <summary>
        /// Disposes the designer container before the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three grids. Their column order fixes the cell indices the code uses: 0–8 in
        /// the main grid, 0–2 in the COM3 grid and 0–4 in the Ethernet grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            this._btnPortApply = new System.Windows.Forms.Button();
            this._btnPortRefresh = new System.Windows.Forms.Button();
            this._dgvPorts = new System.Windows.Forms.DataGridView();
            this.portName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portPowered = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.portSpeed = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portParity = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portDataBits = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portStopBits = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portHandshake = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portEcho = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portBreak = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._btnPortFactoryReset = new System.Windows.Forms.Button();
            this._dgvCom3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._dvgEthernet = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProtocolType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPortSettings = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._dgvPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCom3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvgEthernet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnPortApply
            // 
            this._btnPortApply.BackColor = System.Drawing.Color.Gray;
            this._btnPortApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortApply.ForeColor = System.Drawing.Color.White;
            this._btnPortApply.Location = new System.Drawing.Point(441, 276);
            this._btnPortApply.Name = "_btnPortApply";
            this._btnPortApply.Size = new System.Drawing.Size(75, 23);
            this._btnPortApply.TabIndex = 39;
            this._btnPortApply.Text = "Apply";
            this._btnPortApply.UseVisualStyleBackColor = false;
            this._btnPortApply.Click += new System.EventHandler(this._btnPortApply_Click);
            // 
            // _btnPortRefresh
            // 
            this._btnPortRefresh.BackColor = System.Drawing.Color.Gray;
            this._btnPortRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortRefresh.ForeColor = System.Drawing.Color.White;
            this._btnPortRefresh.Location = new System.Drawing.Point(522, 276);
            this._btnPortRefresh.Name = "_btnPortRefresh";
            this._btnPortRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnPortRefresh.TabIndex = 40;
            this._btnPortRefresh.Text = "Refresh";
            this._btnPortRefresh.UseVisualStyleBackColor = false;
            this._btnPortRefresh.Click += new System.EventHandler(this._btnPortRefresh_Click);
            // 
            // _dgvPorts
            // 
            this._dgvPorts.AllowUserToAddRows = false;
            this._dgvPorts.AllowUserToDeleteRows = false;
            this._dgvPorts.AllowUserToResizeColumns = false;
            this._dgvPorts.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._dgvPorts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvPorts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvPorts.BackgroundColor = System.Drawing.Color.White;
            this._dgvPorts.CausesValidation = false;
            this._dgvPorts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvPorts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._dgvPorts.ColumnHeadersHeight = 16;
            this._dgvPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvPorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.portName,
            this.portPowered,
            this.portSpeed,
            this.portParity,
            this.portDataBits,
            this.portStopBits,
            this.portHandshake,
            this.portEcho,
            this.portBreak});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvPorts.DefaultCellStyle = dataGridViewCellStyle3;
            this._dgvPorts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._dgvPorts.GridColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this._dgvPorts.Location = new System.Drawing.Point(6, 39);
            this._dgvPorts.MultiSelect = false;
            this._dgvPorts.Name = "_dgvPorts";
            this._dgvPorts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvPorts.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this._dgvPorts.RowHeadersVisible = false;
            this._dgvPorts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvPorts.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this._dgvPorts.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dgvPorts.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this._dgvPorts.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._dgvPorts.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._dgvPorts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvPorts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._dgvPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvPorts.ShowEditingIcon = false;
            this._dgvPorts.Size = new System.Drawing.Size(585, 107);
            this._dgvPorts.TabIndex = 44;
            // 
            // portName
            // 
            this.portName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.portName.DataPropertyName = "port";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            this.portName.DefaultCellStyle = dataGridViewCellStyle5;
            this.portName.HeaderText = "Port";
            this.portName.Name = "portName";
            this.portName.ReadOnly = true;
            this.portName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // portPowered
            // 
            this.portPowered.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portPowered.DataPropertyName = "powered";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.NullValue = false;
            this.portPowered.DefaultCellStyle = dataGridViewCellStyle6;
            this.portPowered.FalseValue = "False";
            this.portPowered.HeaderText = "Powered";
            this.portPowered.Name = "portPowered";
            this.portPowered.TrueValue = "True";
            this.portPowered.Width = 62;
            // 
            // portSpeed
            // 
            this.portSpeed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portSpeed.DataPropertyName = "speed";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            this.portSpeed.DefaultCellStyle = dataGridViewCellStyle7;
            this.portSpeed.DisplayStyleForCurrentCellOnly = true;
            this.portSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portSpeed.HeaderText = "Speed";
            this.portSpeed.Items.AddRange(new object[] {
            "-",
            "300",
            "600",
            "900",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.portSpeed.Name = "portSpeed";
            this.portSpeed.Width = 49;
            // 
            // portParity
            // 
            this.portParity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portParity.DataPropertyName = "parity";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            this.portParity.DefaultCellStyle = dataGridViewCellStyle8;
            this.portParity.DisplayStyleForCurrentCellOnly = true;
            this.portParity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portParity.HeaderText = "Parity";
            this.portParity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.portParity.Name = "portParity";
            this.portParity.Width = 45;
            // 
            // portDataBits
            // 
            this.portDataBits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portDataBits.DataPropertyName = "dataBits";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            this.portDataBits.DefaultCellStyle = dataGridViewCellStyle9;
            this.portDataBits.DisplayStyleForCurrentCellOnly = true;
            this.portDataBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portDataBits.HeaderText = "Data Bits";
            this.portDataBits.Items.AddRange(new object[] {
            "-",
            "7",
            "8"});
            this.portDataBits.Name = "portDataBits";
            this.portDataBits.Width = 65;
            // 
            // portStopBits
            // 
            this.portStopBits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portStopBits.DataPropertyName = "stopBits";
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            this.portStopBits.DefaultCellStyle = dataGridViewCellStyle10;
            this.portStopBits.DisplayStyleForCurrentCellOnly = true;
            this.portStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portStopBits.HeaderText = "Stop Bits";
            this.portStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.portStopBits.Name = "portStopBits";
            this.portStopBits.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.portStopBits.Width = 64;
            // 
            // portHandshake
            // 
            this.portHandshake.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portHandshake.DataPropertyName = "handshake";
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            this.portHandshake.DefaultCellStyle = dataGridViewCellStyle11;
            this.portHandshake.DisplayStyleForCurrentCellOnly = true;
            this.portHandshake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portHandshake.HeaderText = "Handshake";
            this.portHandshake.Items.AddRange(new object[] {
            "NONE",
            "XON/XOFF",
            "CTS/RTS"});
            this.portHandshake.Name = "portHandshake";
            this.portHandshake.Width = 77;
            // 
            // portEcho
            // 
            this.portEcho.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portEcho.DataPropertyName = "echo";
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            this.portEcho.DefaultCellStyle = dataGridViewCellStyle12;
            this.portEcho.DisplayStyleForCurrentCellOnly = true;
            this.portEcho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portEcho.HeaderText = "Echo";
            this.portEcho.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.portEcho.Name = "portEcho";
            this.portEcho.Width = 42;
            // 
            // portBreak
            // 
            this.portBreak.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portBreak.DataPropertyName = "break";
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            this.portBreak.DefaultCellStyle = dataGridViewCellStyle13;
            this.portBreak.DisplayStyleForCurrentCellOnly = true;
            this.portBreak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portBreak.HeaderText = "Break";
            this.portBreak.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.portBreak.Name = "portBreak";
            this.portBreak.Width = 46;
            // 
            // _btnPortFactoryReset
            // 
            this._btnPortFactoryReset.BackColor = System.Drawing.Color.Gray;
            this._btnPortFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortFactoryReset.ForeColor = System.Drawing.Color.White;
            this._btnPortFactoryReset.Location = new System.Drawing.Point(6, 276);
            this._btnPortFactoryReset.Name = "_btnPortFactoryReset";
            this._btnPortFactoryReset.Size = new System.Drawing.Size(91, 23);
            this._btnPortFactoryReset.TabIndex = 58;
            this._btnPortFactoryReset.Text = "Factory Reset";
            this._btnPortFactoryReset.UseVisualStyleBackColor = false;
            this._btnPortFactoryReset.Click += new System.EventHandler(this._btnPortFactoryReset_Click);
            // 
            // _dgvCom3
            // 
            this._dgvCom3.AllowUserToAddRows = false;
            this._dgvCom3.AllowUserToDeleteRows = false;
            this._dgvCom3.AllowUserToResizeColumns = false;
            this._dgvCom3.AllowUserToResizeRows = false;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._dgvCom3.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle14;
            this._dgvCom3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvCom3.BackgroundColor = System.Drawing.Color.White;
            this._dgvCom3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvCom3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this._dgvCom3.ColumnHeadersHeight = 16;
            this._dgvCom3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvCom3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvCom3.DefaultCellStyle = dataGridViewCellStyle16;
            this._dgvCom3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._dgvCom3.GridColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this._dgvCom3.Location = new System.Drawing.Point(179, 140);
            this._dgvCom3.MultiSelect = false;
            this._dgvCom3.Name = "_dgvCom3";
            this._dgvCom3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvCom3.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this._dgvCom3.RowHeadersVisible = false;
            this._dgvCom3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvCom3.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this._dgvCom3.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._dgvCom3.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this._dgvCom3.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._dgvCom3.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._dgvCom3.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvCom3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._dgvCom3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvCom3.ShowEditingIcon = false;
            this._dgvCom3.Size = new System.Drawing.Size(242, 40);
            this._dgvCom3.TabIndex = 59;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "port";
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn1.HeaderText = "Port";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "powered";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.NullValue = false;
            this.dataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewCheckBoxColumn1.FalseValue = "False";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Powered";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "True";
            this.dataGridViewCheckBoxColumn1.Width = 62;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            this.dataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewCheckBoxColumn2.DisplayStyleForCurrentCellOnly = true;
            this.dataGridViewCheckBoxColumn2.HeaderText = "Type";
            this.dataGridViewCheckBoxColumn2.Items.AddRange(new object[] {
            "BLUETOOTH",
            "XPORT-AR"});
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.Width = 41;
            // 
            // _dvgEthernet
            // 
            this._dvgEthernet.AllowUserToAddRows = false;
            this._dvgEthernet.AllowUserToDeleteRows = false;
            this._dvgEthernet.AllowUserToResizeColumns = false;
            this._dvgEthernet.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._dvgEthernet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this._dvgEthernet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dvgEthernet.BackgroundColor = System.Drawing.Color.White;
            this._dvgEthernet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dvgEthernet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this._dvgEthernet.ColumnHeadersHeight = 16;
            this._dvgEthernet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dvgEthernet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.dataGridViewTextBoxColumn2,
            this.Column1,
            this.Column2,
            this.ProtocolType});
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dvgEthernet.DefaultCellStyle = dataGridViewCellStyle23;
            this._dvgEthernet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._dvgEthernet.GridColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this._dvgEthernet.Location = new System.Drawing.Point(6, 156);
            this._dvgEthernet.MultiSelect = false;
            this._dvgEthernet.Name = "_dvgEthernet";
            this._dvgEthernet.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dvgEthernet.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this._dvgEthernet.RowHeadersVisible = false;
            this._dvgEthernet.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dvgEthernet.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this._dvgEthernet.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dvgEthernet.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this._dvgEthernet.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._dvgEthernet.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._dvgEthernet.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dvgEthernet.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._dvgEthernet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dvgEthernet.ShowEditingIcon = false;
            this._dvgEthernet.Size = new System.Drawing.Size(585, 41);
            this._dvgEthernet.TabIndex = 60;
            this._dvgEthernet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dvgEthernet_CellValueChanged);
            // 
            // Column3
            // 
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.White;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle25;
            this.Column3.HeaderText = "Port";
            this.Column3.MaxInputLength = 4;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ipAddress";
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn2.HeaderText = "ID Address";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "mask";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle27;
            this.Column1.HeaderText = "Mask";
            this.Column1.MaxInputLength = 15;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "gateway";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle28;
            this.Column2.HeaderText = "Gateway";
            this.Column2.MaxInputLength = 15;
            this.Column2.Name = "Column2";
            // 
            // ProtocolType
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProtocolType.DefaultCellStyle = dataGridViewCellStyle29;
            this.ProtocolType.HeaderText = "Protocol Type";
            this.ProtocolType.Items.AddRange(new object[] {
            "UDP",
            "TCP"});
            this.ProtocolType.Name = "ProtocolType";
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWarning.ForeColor = System.Drawing.Color.Black;
            this.lblWarning.Location = new System.Drawing.Point(3, 214);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(594, 43);
            this.lblWarning.TabIndex = 61;
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(25, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(552, 25);
            this.pictureBox1.TabIndex = 62;
            this.pictureBox1.TabStop = false;
            // 
            // lblPortSettings
            // 
            this.lblPortSettings.AutoSize = true;
            this.lblPortSettings.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblPortSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortSettings.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPortSettings.Location = new System.Drawing.Point(146, 9);
            this.lblPortSettings.Name = "lblPortSettings";
            this.lblPortSettings.Size = new System.Drawing.Size(310, 16);
            this.lblPortSettings.TabIndex = 63;
            this.lblPortSettings.Text = "Associated Port Configurations with a Group";
            // 
            // PortsSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPortSettings);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this._dvgEthernet);
            this.Controls.Add(this._dgvCom3);
            this.Controls.Add(this._btnPortFactoryReset);
            this.Controls.Add(this._dgvPorts);
            this.Controls.Add(this._btnPortRefresh);
            this.Controls.Add(this._btnPortApply);
            this.Name = "PortsSettingsControl";
            this.Size = new System.Drawing.Size(598, 300);
            this.Load += new System.EventHandler(this._PortsSettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgvPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCom3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvgEthernet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
