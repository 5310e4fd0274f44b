/*
 * Lists the devices reported by a GetDevicesCommand reply and shows one tab of part controls for
 * the selected device, plus a counted spinner, help by F1, and placement over a parent window.
 * Replies can arrive off the UI thread, so every handler re-posts itself with BeginInvoke before
 * touching controls. Part controls are created lazily by their properties, and _ShowPart makes at
 * most one of them visible, refreshing it as it appears. Colours are read from the registry and a
 * theme INI file into _clrScheme, then pushed to the form and to each created part. Closing only
 * hides the form, so its state and parts persist between showings.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Ini;

using DRASAFEN.Dialogs.DLExplorer.Properties;

using DRASAFEN.Dialogs.Options;

using DRASAFEN.Schemas;

using DRASAFEN.NamedPipes;

using Microsoft.Win32;

namespace DRASAFEN.Dialogs.DLExplorer
{
	public partial class DLExplorerForm : DRASAFENForm
	{
		//------------------------------------------------------------------------
		// Constructors and destructors

		/// <summary>
		/// DL dialog.
		/// </summary>
		public DLExplorerForm()
		{
			// The filter is registered before any control exists.
			Application.AddMessageFilter(msgFliter);

			InitializeComponent();

			// init localization manager
			_language = new LanguageManager(this, "DRASAFEN.Dialogs.DLExplorer.localization", Assembly.GetExecutingAssembly());

			//////////////////////////////////////////////////////////
			// Register messages

			// refresh dl info
            RefreshCommand rc = new RefreshCommand();
			// Only this command gets a handler here, so a refresh request from outside is answered
			// and then reloads culture, texts and the device list.
			rc.RaiseCommandEvent += _OnRefreshCommand;

			// Detach dl
            DetachCommand dc = new DetachCommand();

			// OpenSubKey returns null when a key is missing; the rest of the chain then stays null,
			// and SetColorScheme falls back to the built-in colours. "Connect" is opened writable.
			_hkSoftware = _hkcu.OpenSubKey("Software");
			_hkWelterex = _hkSoftware?.OpenSubKey("WelteRex Inc.");
			_hkDRASAFEN = _hkWelterex?.OpenSubKey("Connect", true);

			// This must run after the key chain is opened, because SetColorScheme reads from
			// _hkDRASAFEN.
			SetColorScheme();
		}

		/// <summary>
		/// Closes the registry keys in the reverse order of opening. Each may be null if its parent
		/// key was missing.
		/// </summary>
		~DLExplorerForm()
		{
			if (null != _hkDRASAFEN) { _hkDRASAFEN.Close(); }
			if (null != _hkWelterex) { _hkWelterex.Close(); }
			if (null != _hkSoftware) { _hkSoftware.Close(); }
		}

		/// <summary>
		/// Static, so every instance shares it. FormClosing sets it true, and StartProgress only
		/// creates a spinner while it is false.
		/// </summary>
		public static bool _bClosed = true;

		//------------------------------------------------------------------------
		// Methods

		public void StartProgress()
		{
			// Requests made while hidden or with no devices are neither counted nor shown.
			if ((!Visible) || (null == _devices) || (0 == _devices.Count)) { return; }

			// Nested starts share one spinner. Only the first, at count 0, creates it, placed at
			// the form's location and owned by the form.
			if ((!_bClosed) && (0 == iCountSpinning))
			{
				_progress = new SpinningProgressForm(this);
				_progress.Location = Location;
				_progress.Show(this);
			}

			iCountSpinning++;
		}

		/// <summary>
		/// Does nothing when no spinner is shown.
		/// </summary>
		public void TimeoutProgress(string message)
		{
			if (null != _progress)
				_progress.Timeout(message);
		}

		public void DecreaseSpinningCounter()
		{
			iCountSpinning--;
			// Clamped so extra stops can never drive the count below zero and delay a later close.
			if (0 > iCountSpinning) { iCountSpinning = 0; }
		}

		public void ZeroSpinningCounter() { iCountSpinning = 0; }

		public void StopProgress()
		{
			// Every stop is counted, also one whose start came while no spinner could be shown.
			DecreaseSpinningCounter();
			if (null != _progress)
			{
				// Example: two starts give a count of 2. The first stop leaves 1 and the spinner
				// stays. The second reaches 0 and closes and disposes it.
				if (0 == iCountSpinning)
				{
					_progress.Close();
					_progress.Dispose();
					_progress = null;
				}
			}
		}

		private void _OnRefreshCommand(object sender, CommandEventArgs args)
		{
			// Runs on the UI thread directly, otherwise re-posts this same handler there
			// asynchronously and returns.
			if (!InvokeRequired)
			{
                ((InboundCommand)sender).Send("OK");

				// Replies "OK" to the sender first, then applies the culture, texts and colours,
				// and finally requests a new device list.
				SetCulture();
				UpdateUI();

				RefreshContent();
			}
			else
			{
				OnMessageDelegate handler = _OnRefreshCommand;
				BeginInvoke(handler, sender, args);
			}
		}

		public override void UpdateUI()
		{
			// Each call reapplies the colour scheme, so a theme change takes effect on the next UI
			// update.
			SetColorScheme();

			// Texts are looked up by the control's Name, so renaming a control also changes its
			// localization key.
			Text = _language.GetString(Name);
			_btnDevicesRefresh.Text = _language.GetString(_btnDevicesRefresh.Name);

			// While hidden only the texts and colours are updated; parts are left alone.
			if (!Visible) { return; }

			if ((null == _devices) || (0 == _devices.Count))
			{
				// With no devices, every created part is hidden and the first tab is selected.
				_ShowPart(null);

				tabCtrlWelterexExplorer.SelectTab((int)TabName.PortSetting);
			}
			else
			{
                // Only parts already created are updated; none is created here.
                if (null != _portsSettingsPart) { _portsSettingsPart.UpdateUI(); }
				if (null != _cfCardPart) { _cfCardPart.UpdateUI(); }
                if (null != _flightRecorderPart) { _flightRecorderPart.UpdateUI(); }
                if (null != _groupsPart) { _groupsPart.UpdateUI(); }
                if (null != _logsPart) { _logsPart.UpdateUI(); }
				
			}
		}

		private void _CommandButtonsState(bool state)
		{
			_btnDevicesRefresh.Enabled = state;
		}

		public void RefreshContent()
		{
			// The refresh button stays disabled until _OnGetDevicesMessage handles the reply, so a
			// second request cannot be started in between.
			_CommandButtonsState(false);

			GetDevicesCommand cmd = new GetDevicesCommand("DRASAFEN");
			cmd.RaiseCommandEvent += _OnGetDevicesMessage;
            cmd.Operation.Command.Params.AddItem("config");
			cmd.Send();
		}

		/// <summary>
		/// Returns the "label" of the selected device, or an empty string when nothing is selected
		/// or no list has arrived.
		/// </summary>
		public string GetCurrentDevice()
		{
			string sRet = "";
			if ((null != _devices) && (_lstDevices.SelectedIndex >= 0))
			{
				sRet = _devices[_lstDevices.SelectedIndex].Get("label");
			}
			return sRet;
		}

        public bool IsCurrentDeviceRawPvt()
        {
            // Defaults to true when nothing is selected. Convert.ToBoolean accepts "True" or
            // "False" in any case, gives false for null and throws on any other text.
            bool bRawPvt = true;
            if ((null != _devices) && (_lstDevices.SelectedIndex >= 0))
            {
                bRawPvt = Convert.ToBoolean(_devices[_lstDevices.SelectedIndex].Get("rawpvt"));
            }
            return bRawPvt;
        }

        /// <summary>
        /// The category comparisons here and below are exact and case-sensitive.
        /// </summary>
        public bool IsCurrentDeviceSPANSE()
        {
            bool bCurrentIsSpanSE = false;
            if ((null != _devices) && (_lstDevices.SelectedIndex >= 0))
            {
                bCurrentIsSpanSE = _devices[_lstDevices.SelectedIndex].Get("category").Equals("spanse");
            }
            return bCurrentIsSpanSE;
        }

        public bool IsCurrentDeviceSPANK()
        {
            bool bCurrentIsSpanK = false;
            if ((null != _devices) && (_lstDevices.SelectedIndex >= 0))
            {
                bCurrentIsSpanK = _devices[_lstDevices.SelectedIndex].Get("category").Equals("spank");
            }
            return bCurrentIsSpanK;
        }

        public bool IsCurrentDeviceSPANSEBased()
        {
            return IsCurrentDeviceSPANSE() || IsCurrentDeviceSPANK();
        }

        public bool IsCurrentDeviceAviationBased()
        {
            bool bCurrentIsAviation = false;
            if ((null != _devices) && (_lstDevices.SelectedIndex >= 0))
            {
                bCurrentIsAviation = _devices[_lstDevices.SelectedIndex].Get("category").Equals("aviation");
            }
            return bCurrentIsAviation;
        }

		private void _DLExplorerForm_Load(object sender, EventArgs e)
		{
			// Set before the first tab selection so the tab handler acts on it rather than just
			// re-arming the flag.
			_bRefreshRequired = true;

			tabCtrlWelterexExplorer.SelectTab((int)TabName.PortSetting);

			RefreshContent();
		}

		private void _OnGetDevicesMessage(object sender, CommandEventArgs args)
		{
			// Checks the list control's thread, then posts to the form, which runs on the same UI
			// thread.
			if (!_lstDevices.InvokeRequired)
			{
				// The reply replaces the whole list, and the old items and any visible part are
				// cleared before rebuilding.
				_devices = args.Operation.Message.Info;

				_lstDevices.Items.Clear();
				_ShowPart(null);
				if (_devices.Count > 0)
				{
					foreach (XmlObject xo in _devices)
					{
                        string label = xo.Get("label");
                        string category = xo.Get("category");
                        bool bRawPvt = Convert.ToBoolean(xo.Get("rawpvt"));
                        Image icon = null;

                        // Any category other than the four known ones gets the generic scan icon.
                        if (category == "config")
                        {
                            icon = Resources.dl_device_drasafen;
                        }
                        else if (category == "spanse")
                        {
                            icon = Resources.spanse_device_drasafen;
                        }
                        else if (category == "spank")
                        {
                            icon = Resources.spank_device_drasafen;
                        }
                        else if (category == "aviation")
                        {
                                icon = Resources.flight_normal;
                        }
                        else
                        {
                            icon = Resources.dl_device_scan;
                        }

                        _lstDevices.Items.Add(new DeviceListItem(label, icon));
					}
					// Selecting the first item raises SelectedIndexChanged, which opens the Port
					// Setting part for it when the form is visible.
					_lstDevices.SelectedIndex = 0;
				}

				OutboundCommand oc = (OutboundCommand)sender;
				// Each command object delivers one reply. The handler detaches itself and then
				// re-enables the refresh button.
				oc.RaiseCommandEvent -= _OnGetDevicesMessage;

				_CommandButtonsState(true);
			}
			else
			{
				OnMessageDelegate handler = _OnGetDevicesMessage;
				BeginInvoke(handler, sender, args);
			}
		}

		//------------------------------------------------------------------------
		// device parts management
		//

		private PortsSettingsControl PortsSettingsPart
		{
			get
			{
				// Created on first access, hidden, added to its tab's panel and docked to fill it.
				// After that the same instance is reused for the form's lifetime. The three
				// properties below follow the same pattern.
				if (null == _portsSettingsPart)
				{
					_portsSettingsPart = new PortsSettingsControl(this);
					_portsSettingsPart.Visible = false;
					panelPS.Controls.Add(_portsSettingsPart);
					_portsSettingsPart.Dock = DockStyle.Fill;
				}
				return _portsSettingsPart;
			}
		}

		private CFCardControl CFCardPart
		{
			get
			{
				if (null == _cfCardPart)
				{
					_cfCardPart = new CFCardControl(this);
					_cfCardPart.Visible = false;
					panelRS.Controls.Add(_cfCardPart);
					_cfCardPart.Dock = DockStyle.Fill;
				}
				return _cfCardPart;
			}
		}

        private GroupsControl GroupsPart
        {
            get
            {
                if (null == _groupsPart)
                {
                    _groupsPart = new GroupsControl(this);
                    _groupsPart.Visible = false;
                    panelGM.Controls.Add(_groupsPart);
                    _groupsPart.Dock = DockStyle.Fill;
                }
                return _groupsPart;
            }
        }

		private LogsControl LogsPart
		{
			get
			{
				if (null == _logsPart)
				{
					_logsPart = new LogsControl(this);
					_logsPart.Visible = false;
					panelLT.Controls.Add(_logsPart);
					_logsPart.Dock = DockStyle.Fill;
				}
				return _logsPart;
			}
		}

        /// <summary>
        /// Passing null hides every created part. Parts never created are skipped and not created
        /// here; the part passed in must already exist to be shown.
        /// </summary>
        private void _ShowPart(object part)
        {
            // show Port Settings
            if (null != _portsSettingsPart)
            {
                if ((null != part) && (part.Equals(_portsSettingsPart)))
                {
                    // For the part being shown: texts first, then visibility, then a content
                    // refresh, so data loads into a visible, current control.
                    PortsSettingsPart.UpdateUI();
                    PortsSettingsPart.Visible = true;
                    PortsSettingsPart.RefreshContent();
                }
                else
                {
                    PortsSettingsPart.Visible = false;
                }
            }
            // show CF Card
            if (null != _cfCardPart)
            {
                if ((null != part) && (part.Equals(_cfCardPart)))
                {
                    // The CF card and log parts also get the colour scheme reapplied before they
                    // appear.
                    SetColorScheme();
                    CFCardPart.UpdateUI();
                    CFCardPart.Visible = true;
                    CFCardPart.RefreshContent();
                }
                else
                {
                    CFCardPart.Visible = false;
                }
            }
			// show Group management
            if (null != _groupsPart)
            {
                if ((null != part) && (part.Equals(_groupsPart)))
                {
                    GroupsPart.UpdateUI();
                    GroupsPart.Visible = true;
                    GroupsPart.RefreshContent();
                }
                else
                {
                    GroupsPart.Visible = false;
                }
            }
			// show Log Transfer
            if (null != _logsPart)
            {
                if ((null != part) && (part.Equals(_logsPart)))
                {
                    SetColorScheme();
                    LogsPart.UpdateUI();
                    LogsPart.Visible = true;
                    LogsPart.RefreshContent();
                }
                else { LogsPart.Visible = false; }
            }

        }

		private void _lstDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Visible) { return; }

			if ((null == _devices) || (0 == _devices.Count))
			{
				_ShowPart(null);
				return;
			}

            // Cached for the tab handler, which uses it to refuse the Group Management tab. Only
            // the "spanse" category sets it.
            _IsCurrentDeviceSPANSE = IsCurrentDeviceSPANSE();

            tabCtrlWelterexExplorer.SelectTab((int)TabName.PortSetting);
            // A device change always returns to the first tab and shows Port Settings, creating
            // that part if needed.
            _ShowPart(PortsSettingsPart);

            if (!IsCurrentDeviceSPANSEBased())
            {
                // GroupsPart creates the groups part if needed, so group data is loaded in the
                // background while it stays hidden.
                GroupsPart.RefreshContent();
            }
		}

		private void _DLExplorerForm_FormClosing(object sender, FormClosingEventArgs args)
		{
			// Clearing _bRefreshRequired makes the tab change below only re-arm the flag instead
			// of showing a part.
			_bClosed = true;

			_bRefreshRequired = false;

            tabCtrlWelterexExplorer.SelectTab((int)TabName.PortSetting);

            // Cancelling the close keeps the form and its parts alive; it is hidden instead.
            args.Cancel = true;
			
			Hide();

			string strDevice = GetCurrentDevice();
			var hideCmd = new HideDLCommand(strDevice);
			// Sends the current device label, which is empty when nothing is selected.
			hideCmd.Send();
		}

		private void _btnDevicesRefresh_Click(object sender, EventArgs e)
		{
			RefreshContent();
		}

		private void _btnEditDLGroups_Click(object sender, EventArgs e)
		{
			ViewCurrentLocalGroup();
		}

		public void ViewCurrentLocalGroup()
		{
			// The ports reply drives the rest; _OnGetPortsMessage opens the groups dialog.
			GetPortsCommand getPortsCommand = new GetPortsCommand("DRASAFEN");
			getPortsCommand.RaiseCommandEvent += _OnGetPortsMessage;
			getPortsCommand.Send();
		}

		private void _OnGetPortsMessage(object sender, CommandEventArgs args)
		{
			if (!_lstDevices.InvokeRequired)
			{
				var param = args.Operation.Message.Params;

				// The first returned parameter's "value" is taken as the port association.
				string portAssociation = param[0].Get("value");
				string strCurrent;
				// The preselected group comes from the groups part when it exists, otherwise it is
				// empty.
				if (null != _groupsPart)
				{
					strCurrent = _groupsPart.GetSelectedGroup();
				}
				else
				{
					strCurrent = "";
				}
                var groupsForm = new GroupsForm(strCurrent, portAssociation, _isAdvancedMode);
                groupsForm.SetColorScheme(_clrScheme.clrMainBkColor, _clrScheme.clrLblTextColor, _clrScheme.clrBtnBkColor, _clrScheme.clrBtnTextColor);

                // ShowDialog blocks until the dialog closes. After that it is disposed, and a
                // visible groups part reloads its local groups to reflect the edits.
                groupsForm.ShowDialog();
                groupsForm.Dispose();
                if ((null != _groupsPart) && (_groupsPart.Visible))
                {
                    _groupsPart.RefreshLocalGroups();
                }
				OutboundCommand oc = (OutboundCommand)sender;
				oc.RaiseCommandEvent -= _OnGetPortsMessage;
			}
			else
			{
				OnMessageDelegate handler = _OnGetPortsMessage;
				BeginInvoke(handler, sender, args);
			}
		}

		private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
        
		private void DLExplorerForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so F1 reaches here even when a child control has
			// focus.
			if (e.KeyCode == Keys.F1)
			{
				var ch = new HelpCommand("DRASAFEN");
				// The first visible part in this fixed order picks the help topic. With none
				// visible, the main topic is sent.
				if ((null != _portsSettingsPart) && (_portsSettingsPart.Visible))
				{
					ch.Operation.Command.Params.AddItem("value", "DL_EXPLORER_PORTS_TAB");
				}
				else if ((null != _cfCardPart) && (_cfCardPart.Visible))
				{
					ch.Operation.Command.Params.AddItem("value", "DL_EXPLORER_CFCARD_TAB");
                }
                else if ((null != _flightRecorderPart) && (_flightRecorderPart.Visible))
                {
                    ch.Operation.Command.Params.AddItem("value", "DL_EXPLORER_FLIGHT_RECORDER_TAB");
                }
				else if ((null != _groupsPart) && (_groupsPart.Visible))
				{
					ch.Operation.Command.Params.AddItem("value", "DL_EXPLORER_GROUPS_TAB");
				}
				else if ((null != _logsPart) && (_logsPart.Visible))
				{
					ch.Operation.Command.Params.AddItem("value", "DL_EXPLORER_LOGS_TAB");
				}
				else
				{
					ch.Operation.Command.Params.AddItem("value", "DL_EXPLORER_MAIN_TAB");
				}
				ch.Send();
			}
		}

		public bool IsWritingToCFCard()
		{
            // Both properties create their parts if needed, so calling this before either tab was
            // opened still works. The logs part is only checked when no group is running.
            return GroupsPart.IsGroupRunning() || LogsPart.IsLoggingInProcess();
		}

        public void SetAdvancedMode(bool isOn)
        {
            // Stored so later GroupsForm dialogs get it, and passed on at once to the groups part
            // if it exists.
            _isAdvancedMode = isOn;
            if (_groupsPart != null)
            {
                _groupsPart.SetAdvancedMode(isOn);
            }
        }

		private void DLExplorerForm_VisibleChanged(object sender, EventArgs e)
		{
			// Only becoming visible matters; hiding does nothing here.
			if (!Visible)
				return;

			// With a parent window handle, the form is positioned from that window's placement
			// before the list is refreshed.
			if (_parentPtr != IntPtr.Zero)
			{
                WINDOWPLACEMENT appwindowplacement;
				//Win API engine calling to get window placement (mostly for win Maximized case)
				DRASAFENForm.GetWindowPlacement(_parentPtr, out appwindowplacement);

				// 1 is SW_SHOWNORMAL. normalPosition holds the parent's RECT, so Width and Height are
				// its right and bottom edges. Example: parent from left 100 to right 1100, form width
				// 788 gives 550 - 394 + 50 = 206. Negative results are clamped to 0.
				if (appwindowplacement.showCmd == 1)
				{
					Location = new Point(Math.Max(0, appwindowplacement.normalPosition.Width / 2 - Width / 2 + appwindowplacement.normalPosition.Left / 2),
															 Math.Max(0, appwindowplacement.normalPosition.Height / 2 - Height / 2 + appwindowplacement.normalPosition.Top / 2));
				}
				else
				{
					// Centres on the working area of the screen that holds the parent's top-left
					// corner. If no screen holds it, Location is left unchanged.
					Screen[] screens = Screen.AllScreens;
					for (int iEnd = screens.GetUpperBound(0), i = 0; i <= iEnd; i++)
					{
						Rectangle rectMonitorBounds = screens[i].WorkingArea;
						if (rectMonitorBounds.Contains(new System.Drawing.Point(appwindowplacement.normalPosition.Left, appwindowplacement.normalPosition.Top)))
						{
							Location = new Point(screens[i].WorkingArea.Left + screens[i].WorkingArea.Width / 2 - Width / 2, screens[i].WorkingArea.Top + screens[i].WorkingArea.Height / 2 - Height / 2);
							break;
						}
					}
				}

			}
			// place and refresh list of connected devices
			RefreshContent();

            // RefreshContent only sends a request. Calling the selection handler here reshows the
            // part for the list that is already loaded, until the reply rebuilds it.
            _lstDevices_SelectedIndexChanged(sender, e);
			
		}

		private void DLExplorerForm_Move(object sender, EventArgs e)
		{
			// Keeps the spinner at the form's location as the form moves.
			if (null != _progress)
				_progress.Location = Location;
		}

		private void tabCtrlWelterexExplorer_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-selecting the last handled tab is ignored. This also ends the re-entry caused by
			// the reset in the Group Management case.
			if (tabCtrlWelterexExplorer.SelectedIndex == _LastSelectedTabIndex)
				return;

			if (!Visible)
				return;

			// When the flag is false, this change only re-arms it. This swallows the tab switch
			// made by FormClosing.
			if (!_bRefreshRequired)
			{
				_bRefreshRequired = true;
				return;
			}

			if ((null == _devices) || (0 == _devices.Count))
			{
				_ShowPart(null);
				return;
			}

			if (!_bRefreshRequired)
				return;

			TabControl cntrl = (TabControl)sender;
            // Relies on TabName values matching the tab page order.
            switch ((TabName)cntrl.SelectedIndex)
			{
				case TabName.PortSetting:
					// The part is shown only if it is not already visible, which avoids a second
					// refresh of a tab that is on screen.
					if ((null == _portsSettingsPart) || (!_portsSettingsPart.Visible))
					{
						_ShowPart(PortsSettingsPart);
					}
					break;

				case TabName.ReceiverStatus:
					if ((null == _cfCardPart) || (!_cfCardPart.Visible))
					{
						_ShowPart(CFCardPart);
					}
					break;

				case TabName.LogsTransfer:
					if ((null == _logsPart) || (!_logsPart.Visible))
					{
						_ShowPart(LogsPart);
					}
					break;
				case TabName.GroupManagement:
					// For a device in the "spanse" category, the selection goes back to the
					// previous tab, and the last index is left unchanged.
					if (_IsCurrentDeviceSPANSE)
					{
						tabCtrlWelterexExplorer.SelectedIndex = _LastSelectedTabIndex;
						return;
					}
					
					if ((null == _groupsPart) || (!_groupsPart.Visible))
					{
						_ShowPart(GroupsPart);
					}
					break;
				default:
					break;
			}
			// Recorded only after a switch is handled, so the checks above compare against the
			// last tab shown.
			_LastSelectedTabIndex = cntrl.SelectedIndex;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SetColorScheme()
		{
			bool bSchemeChanged = false;
			bool bValidTheme = false;
			string sThemeName = "";

			try
			{
				// A missing key chain makes _hkDRASAFEN null, and a non-integer value fails the
				// cast. Both throw, are caught, and end in the fixed colours.
				int iSchemeChanged = (int)_hkDRASAFEN.GetValue("ColorSchemeChanged", 0);

				// This return still runs the finally block. With bValidTheme still false, the
				// fixed colours are applied.
				if (0 == iSchemeChanged) { return; }

				sThemeName = (string)_hkDRASAFEN.GetValue("ThemeName", "Light");

				string themeFileName = sThemeName + ".theme";

				bValidTheme = true;

				// The theme file is read from a Themes folder beside the executable, named after
				// the registry's ThemeName value.
				_ini = new IniFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Themes\\" + themeFileName);
				string strMainBkClr = _ini.IniReadValue("EXPLORER", "main_Back_Color");
				string strMainHeadingBkClr = _ini.IniReadValue("EXPLORER", "heading_Back_Color");
				string strMainFontClr = _ini.IniReadValue("EXPLORER", "main_Font_Color");
                string strBtnBkClr = _ini.IniReadValue("EXPLORER", "btn_Back_Color"); 
                string strBtnTextClr = _ini.IniReadValue("EXPLORER", "btn_Text_Color");
                string strBtnTextFont = _ini.IniReadValue("EXPLORER", "btn_Text_Font");
                string strLblTextClr = _ini.IniReadValue("EXPLORER", "label_Text_Color");
                string strLblTextFont = _ini.IniReadValue("EXPLORER", "label_Text_Font");

				// Any value not in #RRGGBB form becomes black. Bad hex digits throw, which skips
				// bSchemeChanged and selects a fallback.
				_clrScheme.clrMainBkColor = HexToColor(strMainBkClr);
				_clrScheme.clrHeadingBkColor = HexToColor(strMainHeadingBkClr);
				_clrScheme.clrMainFontColor = HexToColor(strMainFontClr);
				_clrScheme.clrBtnBkColor = HexToColor(strBtnBkClr);
                _clrScheme.clrBtnTextColor = HexToColor(strBtnTextClr);
                _clrScheme.strBtnTextFont = strBtnTextFont;
				_clrScheme.clrLblTextColor = HexToColor(strLblTextClr);
				_clrScheme.strLblTextFont = strLblTextFont;
				bSchemeChanged = true;
			}
			catch (Exception) { }
			finally
			{
				// A theme read in full keeps its colours. One that could not be read falls back to
				// fixed colours: this branch when reading failed before the theme name was known,
				// or when the Light theme failed part way; the else-if branch for any other theme.
				if ((!bValidTheme) || (((bValidTheme) && (sThemeName == "Light") && (!bSchemeChanged))))
				{
					_clrScheme.clrMainBkColor = HexToColor("#CEDBE0");
					_clrScheme.clrHeadingBkColor = HexToColor("#98B2C4");
					_clrScheme.clrMainFontColor = HexToColor("#000000");
					_clrScheme.clrBtnBkColor = HexToColor("#9FBACD");
					_clrScheme.clrBtnTextColor = HexToColor("#000000");
					_clrScheme.strBtnTextFont = "Arial";
					_clrScheme.clrLblTextColor = HexToColor("#000000");
					_clrScheme.strLblTextFont = "Arial";
				}
				else if (!bSchemeChanged)
				{
					_clrScheme.clrMainBkColor = HexToColor("#CEDBE0");
					_clrScheme.clrHeadingBkColor = HexToColor("#98B2C4");
					_clrScheme.clrMainFontColor = HexToColor("#000000");
					_clrScheme.clrBtnBkColor = HexToColor("#80A0B6");
					_clrScheme.clrBtnTextColor = HexToColor("#000000");
					_clrScheme.strBtnTextFont = "Arial";
					_clrScheme.clrLblTextColor = HexToColor("#000000");
					_clrScheme.strLblTextFont = "Arial";
				}
				// Runs on every path, so the form and each created part always receive the current
				// scheme, fallback or read.
				UpdateGUIColor();
				
				if (null != _portsSettingsPart) { _portsSettingsPart.SetColorScheme(_clrScheme); }
				if (null != _cfCardPart) { _cfCardPart.SetColorScheme(_clrScheme); }
				if (null != _groupsPart) { _groupsPart.SetColorScheme(_clrScheme); }
				if (null != _logsPart) { _logsPart.SetColorScheme(_clrScheme); }
                if (null != _flightRecorderPart) { _flightRecorderPart.SetColorScheme(_clrScheme); }
			}
		}
		
		public void UpdateGUIColor()
		{
			// The chained assignment gives the picture box, group box and all four tab panels the
			// same main background colour.
			pictureBox1.BackColor = groupBox1.BackColor = panelPS.BackColor = panelRS.BackColor = panelLT.BackColor = panelGM.BackColor = _clrScheme.clrMainBkColor;
			btnClose.BackColor = _clrScheme.clrBtnBkColor;
			btnClose.ForeColor = _clrScheme.clrBtnTextColor;
		}

		/// <summary>
		/// Parses "#RRGGBB" with two hex digits per channel. Example: "#CEDBE0" gives r=206, g=219,
		/// b=224. Any other length or missing '#' returns black. Non-hex digits make
		/// Convert.ToInt32 throw.
		/// </summary>
		public static Color HexToColor(string hexString)
		{
			Color ret;
			int r = 0, g = 0, b = 0;

			if ((hexString.StartsWith("#")) && (hexString.Length == 7))
			{
				r = Convert.ToInt32(hexString.Substring(1, 2), 16);
				g = Convert.ToInt32(hexString.Substring(3, 2), 16); 
				b = Convert.ToInt32(hexString.Substring(5, 2), 16);
				ret = System.Drawing.Color.FromArgb(r, g, b);
			}
			else
			{
				ret = Color.Black;
			}

			return ret;
		}
	}
}
