/*
 * Settings window that drives a separate DisplayForm and keeps every choice in the shared
 * AppState. MainForm_Load builds the three score sources and the display form, fills the lists,
 * then copies AppState into the controls. That copying fires the same change handlers the user
 * triggers, so each one pushes its value to the display and calls Save. Only one source is
 * connected at a time: SelectDataSource disconnects the current one first, and every source
 * reports through OnScoreDataChanged to DisplayForm.UpdateState. Bout IDs entered on the display
 * go to FTSDMClient, and any error text it returns is shown back on the display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using System.Reflection;
using FencingTime.Common;
using FencingTime.Cyrano;
using log4net;

namespace StripView
{
    partial class MainForm : Form, ILocalizable
    {
        /// <summary>
        /// Cleared after the first Shown event, so the window is sent back at most once per run.
        /// </summary>
        private bool m_bAutoStarted;
        /// <summary>
        /// The three sources are built once in MainForm_Load and kept for the whole run;
        /// SelectDataSourceForm is given the same instances.
        /// </summary>
        private SerialDataSource m_serial;
        private CyranoBroadcastDataSource m_cyranoBroadcast;
        private CyranoForwardedDataSource m_cyranoForward;
        /// <summary>
        /// The one source that is connected now, or null; it always points at one of the three
        /// fields above.
        /// </summary>
        private IScoreDataSource m_curDataSource;
        private AppState m_appState;
        /// <summary>
        /// Created in MainForm_Load before any control is filled, because the change handlers write
        /// to it.
        /// </summary>
        private DisplayForm m_displayForm;
        private FTSDMClient m_ftsdmClient;
        static private ILog s_log = LogManager.GetLogger(typeof(MainForm));

        /// <summary>
        /// instanceNum only appears in the title bar, in parentheses after the version.
        /// </summary>
        public MainForm(AppState state, int instanceNum, bool bAutoStarted)
        {
            m_appState = state;
            m_bAutoStarted = bAutoStarted;

            // Must run before anything else touches a control field, since it creates them all.
            InitializeComponent();
        
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            // Title reads "v{formatted version}.{revision} ({instance})", with the version
            // formatted by VersionFormatter.
            this.Text = string.Format("Fencing Time StripView v{0}.{1} ({2})",
                                        VersionFormatter.Format(ver), ver.Revision, instanceNum);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            m_serial = new SerialDataSource();
            m_serial.OnScoreDataChanged += OnScoreDataChanged;

            m_cyranoBroadcast = new CyranoBroadcastDataSource();
            m_cyranoBroadcast.OnScoreDataChanged += OnScoreDataChanged;

            m_cyranoForward = new CyranoForwardedDataSource();
            m_cyranoForward.OnScoreDataChanged += OnScoreDataChanged;

            m_curDataSource = null;

            // Must exist before the controls below are filled, because setting them fires handlers
            // that write straight to m_displayForm.
            m_displayForm = new DisplayForm(this);

            // Index 0 is a placeholder string rather than a Screen, so the item at index i+1 is
            // Screen.AllScreens[i].
            cbScreen.Items.Add(StripView.Properties.Resources.MainForm_Select);
            cbScreen.Items.AddRange(Screen.AllScreens);
            var flagNames = FTFlags.Flags.GetLargeFlagNames();

            // A leading empty entry lets a side show no country.
            cbLeftCountry.Items.Add("");
            cbLeftCountry.Items.AddRange(flagNames);
            cbRightCountry.Items.Add("");
            cbRightCountry.Items.AddRange(flagNames);

            int[] adMinOptions = new int[] { 5, 10, 15, 20, 30, 45, 60 };
            foreach (int minutes in adMinOptions)
            {
                cbAdIdleMinutes.Items.Add(minutes);
            }

            int[] seconds = new int[] { 5, 10, 15, 20, 30, 45, 60 };
            foreach (int second in seconds)
            {
                cbRotateAdSeconds.Items.Add(second);
            }

            // Saved ScreenIndex is zero-based with -1 for none, hence the +1. Example: ScreenIndex
            // 1 selects item 2, the second screen. A saved index past the last screen falls back
            // to the placeholder, which hides the display. The assignment fires
            // cbScreen_SelectedIndexChanged, which shows the display and saves.
            if (m_appState.ScreenIndex+1 < cbScreen.Items.Count)
            {
                cbScreen.SelectedIndex = m_appState.ScreenIndex+1;
            }
            else
            {
                cbScreen.SelectedIndex = 0;
            }

            // Checking a radio button fires rbSideMode_Changed. For Left or Right that forces
            // chkNoClock on, which is why the clock box is set again only after this.
            if (m_appState.SideMode == SideMode.Left)
            {
                rbDispLeft.Checked = true;
            }
            else if (m_appState.SideMode == SideMode.Right)
            {
                rbDispRight.Checked = true;
            }
            else
            {
                rbDispBoth.Checked = true;
            }

            // Each assignment fires that control's TextChanged or SelectedIndexChanged handler,
            // which writes the same value back to AppState and saves. Only txtLogoFile's handler
            // leaves AppState.LogoFile alone.
            txtLogoFile.Text = m_appState.LogoFile;
            txtBanner.Text = m_appState.BannerText;
            txtLeftName.Text = m_appState.LeftName;
            txtRightName.Text = m_appState.RightName;
            txtLeftPhotoFile.Text = m_appState.LeftPhotoFile;
            txtRightPhotoFile.Text = m_appState.RightPhotoFile;
            cbLeftCountry.Text = m_appState.LeftCountry;
            cbRightCountry.Text = m_appState.RightCountry;
            chkMirrorMode.Checked = m_appState.MirrorMode;
            // These checkboxes mean "hide", so they hold the inverse of the Show flags.
            chkNoClock.Checked = !m_appState.ShowClock;
            chkNoLights.Checked = !m_appState.ShowLights;
            chkNoScores.Checked = !m_appState.ShowScores;
            
            m_displayForm.ReverseSides = m_appState.MirrorMode;

            chkEnableAds.Checked = m_appState.EnableAds;
            m_displayForm.EnableAds = m_appState.EnableAds;

            // A saved value not in the option list falls back to the first option. Example:
            // AdIdleMins 7 selects 5 minutes.
            if (adMinOptions.Contains(m_appState.AdIdleMins))
            {
                cbAdIdleMinutes.SelectedItem = m_appState.AdIdleMins;
            }
            else
            {
                cbAdIdleMinutes.SelectedIndex = 0;
            }
            // Read back from the combo so the display gets the value that was actually selected,
            // including a fallback.
            m_displayForm.IdleMinutes = (int)cbAdIdleMinutes.SelectedItem;
            
            if (seconds.Contains(m_appState.AdRotateSeconds))
            {
                cbRotateAdSeconds.SelectedItem = m_appState.AdRotateSeconds;
            }
            else
            {
                cbRotateAdSeconds.SelectedIndex = 0;
            }
            m_displayForm.RotateSeconds = (int)cbRotateAdSeconds.SelectedItem;

            foreach (string adFile in m_appState.AdFiles)
            {
                lbAdFiles.Items.Add(adFile);
            }
            // The display form is given AppState's ad list, the same object butNewAd_Click and
            // butRemoveAd_Click later add to and remove from.
            m_displayForm.AdFiles = m_appState.AdFiles;

            // Saved settings pick the source in priority order: a serial port name, then a Cyrano
            // strip, then the forwarder on its saved port. The strip case reaches the broadcast
            // branch only if CyranoPort is above 0; otherwise SelectDataSource falls through to
            // the forwarder.
            if (!string.IsNullOrEmpty(m_appState.SerialPort))
                SelectDataSource(m_appState.SerialPort, m_appState.Protocol, null, m_appState.CyranoPort, 0);
            else if (!string.IsNullOrEmpty(m_appState.CyranoStrip))
                SelectDataSource(null, null, m_appState.CyranoStrip, m_appState.CyranoPort, 0);
            else
                SelectDataSource(null, null, null, 0, m_appState.CyranoForwardPort);
            
            // Built before the scan boxes are filled; their TextChanged handlers store trimmed
            // text in AppState and save.
            m_ftsdmClient = new FTSDMClient(m_appState);
            txtScanHost.Text = m_appState.FTSDMHost;
            txtScanStrip.Text = m_appState.FTSDMStrip;

            // Bout IDs typed on the display go to OnEnterQuickID.
            m_displayForm.OnEnterBoutID += OnEnterQuickID;
        }

        /// <summary>
        /// Runs only for an auto-started window that has a connected source and a chosen screen,
        /// and it puts this window behind the display.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Auto-start hides this window after we're all shown
            if (m_bAutoStarted && m_curDataSource != null && m_appState.ScreenIndex != -1)
            {
                SendToBack();
                m_bAutoStarted = false;
            }
        }

        /// <summary>
        /// Raised by whichever of the three sources is connected; the data goes straight to the
        /// display, and stripNum is not read here.
        /// </summary>
        private void OnScoreDataChanged(string stripNum, IEnumerable<IStateData> stateData, bool bWaitingForBout)
        {
            m_displayForm.UpdateState(stateData, bWaitingForBout);
        }

        /// <summary>
        /// The display form is closed first, then the active source is disconnected so no more
        /// updates arrive.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_displayForm.Close();
            if (m_curDataSource != null)
            {
                m_curDataSource.Disconnect();
            }
        }

        /// <summary>
        /// Cancel returns before Save. Abort disconnects and resets the source settings. OK
        /// reconnects from the dialog's fields.
        /// </summary>
        private void butDataSource_Click(object sender, EventArgs e)
        {
            using (SelectDataSourceForm selectDataSource = new SelectDataSourceForm(
                                                                m_serial, m_cyranoBroadcast, m_cyranoForward,
                                                                m_curDataSource, true))
            {
                DialogResult result = selectDataSource.ShowDialog(this);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Abort)
                {
                    ClearDataSource();
                }
                else if (result == DialogResult.OK)
                {
                    if (selectDataSource.UseCyranoBroadcast)
                    {
                        SelectDataSource(null, selectDataSource.Protocol,
                                            selectDataSource.CyranoStrip, 
                                            selectDataSource.CyranoBroadcastPort, 0);
                    }
                    else if (selectDataSource.UseCyranoForward)
                    {
                        SelectDataSource(null, null, null, 0, selectDataSource.CyranoForwardPort);
                    }
                    else
                    {
                        // The broadcast port is passed here as well. If SerialPort comes back
                        // empty, SelectDataSource picks broadcast when that port is above 0.
                        SelectDataSource(selectDataSource.SerialPort, selectDataSource.Protocol,
                                            null, selectDataSource.CyranoBroadcastPort, 0);
                    }
                }
            }

            // Reached for Abort and OK, so a cleared or changed source is persisted.
            m_appState.Save();
        }

        /// <summary>
        /// Disconnects and resets every source field to its default. CyranoPort goes back to the
        /// default broadcast port rather than 0. With serial port and strip empty, the next Load
        /// takes the forwarder branch with port 0. Does not call Save itself.
        /// </summary>
        private void ClearDataSource()
        {
            if (m_curDataSource != null)
            {
                m_curDataSource.Disconnect();
                m_curDataSource = null;
            }
            m_appState.SerialPort = "";
            m_appState.Protocol = SerialProtocol.CommonSwissTiming30;
            m_appState.CyranoStrip = "";
            m_appState.CyranoPort = CyranoMulticastBroadcaster.kBroadcastPort;
            m_appState.CyranoForwardPort = 0;
            lblDataSource.Text = StripView.Properties.Resources.MainForm_None;
        }

        /// <summary>
        /// Exactly one branch connects. A non-empty serialPortName wins; otherwise broadcastPort
        /// above 0 picks Cyrano broadcast; otherwise the forwarder is used. Each branch also clears
        /// the AppState fields of the other kinds.
        /// </summary>
        private void SelectDataSource(string serialPortName, SerialProtocol? serialProtocol,
                                        string cyranoStrip, int broadcastPort, int forwardPort)
        {
            // Disconnects the previous source before anything else, so two sources never feed the
            // display together.
            if (m_curDataSource != null)
            {
                m_curDataSource.Disconnect();
                m_curDataSource = null;
            }

            if (!string.IsNullOrEmpty(serialPortName))
            {
                m_curDataSource = m_serial;
                m_serial.Connect(serialPortName, serialProtocol.GetValueOrDefault());

                // Stores the port name as reported by m_serial after Connect.
                m_appState.SerialPort = m_serial.Port;
                m_appState.Protocol = serialProtocol.GetValueOrDefault();
                m_appState.CyranoStrip = "";
                m_appState.CyranoForwardPort = 0;

                // Competitor boxes are editable only with a serial source; the network branches
                // disable and blank them.
                gbLeftComp.Enabled = true;
                gbRightComp.Enabled = true;

                string protocolName = "";
                // Short protocol tag for the status label; any other protocol gets no tag.
                switch (m_serial.Protocol)
                {
                    case SerialProtocol.CommonSwissTiming30:
                        protocolName = "(Sw3)";
                        break;
                    case SerialProtocol.SwissTiming20:
                        protocolName = "(Sw2)";
                        break;
                    case SerialProtocol.FencingTechnologies:
                        protocolName = "(SG)";
                        break;
                }
                lblDataSource.Text = StripView.Properties.Resources.MainForm_Serial + " " + m_serial.Port + " " + protocolName;
            }
            else if (broadcastPort > 0)
            {
                // Assigned before Connect so that, on failure, ClearDataSource disconnects this
                // source.
                m_curDataSource = m_cyranoBroadcast;
                try
                {
                    m_cyranoBroadcast.Connect(cyranoStrip, broadcastPort);
                }
                catch (Exception e)
                {
                    s_log.Error("Cyrano broadcast connect failed", e);

                    string text;
                    // Utils.Netstat picks between a "port already in use" message and one that
                    // includes the exception text.
                    if (Utils.Netstat(broadcastPort))
                    {
                        text = string.Format(StripView.Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0___Another_process_is_using_that_port_, broadcastPort);
                    }
                    else
                    {
                        text = string.Format(StripView.Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0____1_, broadcastPort, e.Message);
                    }
                    MessageBox.Show(text, StripView.Properties.Resources.MainForm_Error, MessageBoxButtons.OK);
                    // On failure no source stays active, the defaults are restored, and the rest
                    // of the branch is skipped.
                    ClearDataSource();
                    return;
                }

                m_appState.CyranoStrip = cyranoStrip;
                m_appState.CyranoPort = broadcastPort;
                m_appState.SerialPort = "";
                m_appState.CyranoForwardPort = 0;

                gbLeftComp.Enabled = false;
                // Blanking these fires their handlers, which clear the names and countries in the
                // display and in AppState and save.
                txtLeftName.Text = "";
                cbLeftCountry.Text = "";
                gbRightComp.Enabled = false;
                txtRightName.Text = "";
                cbRightCountry.Text = "";
                lblDataSource.Text = "BrCast: " + cyranoStrip;
            }
            else
            {
                m_curDataSource = m_cyranoForward;
                try
                {
                    m_cyranoForward.Connect(forwardPort);
                }
                catch (Exception e)
                {
                    s_log.Error("Cyrano forwarder connect failed", e);
                    string text;
                    if (Utils.Netstat(forwardPort))
                    {
                        text = string.Format(StripView.Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0___Another_process_is_using_that_port_, forwardPort);
                    }
                    else
                    {
                        text = string.Format(StripView.Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0____1_, forwardPort, e.Message);
                    }
                    MessageBox.Show(text, StripView.Properties.Resources.MainForm_Error, MessageBoxButtons.OK);
                    ClearDataSource();
                    return;
                }

                m_appState.CyranoStrip = "";
                m_appState.CyranoPort = 0;
                m_appState.SerialPort = "";
                m_appState.CyranoForwardPort = forwardPort;

                gbLeftComp.Enabled = false;
                txtLeftName.Text = "";
                cbLeftCountry.Text = "";
                gbRightComp.Enabled = false;
                txtRightName.Text = "";
                cbRightCountry.Text = "";
                lblDataSource.Text = "Fwd " + forwardPort.ToString();
            }
        }

        /// <summary>
        /// The placeholder item is a string, so the cast gives null and the display is hidden. A
        /// real screen sizes the display to that screen's full bounds and shows it on top.
        /// </summary>
        private void cbScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            Screen screen = cbScreen.SelectedItem as Screen;
            if (screen != null)
            {
                m_displayForm.Bounds = screen.Bounds;
                m_displayForm.Show();
                m_displayForm.BringToFront();
            }
            else
            {
                m_displayForm.Hide();
            }

            // Inverse of the +1 in MainForm_Load; the placeholder stores -1.
            m_appState.ScreenIndex = cbScreen.SelectedIndex - 1;
            m_appState.Save();
        }

        /// <summary>
        /// Shows each screen as its combo index with its width and height. Example: the first
        /// screen at 1920x1080 is listed with index 1, because the placeholder holds index 0.
        /// </summary>
        private void cbScreen_Format(object sender, ListControlConvertEventArgs e)
        {
            Screen screen = e.ListItem as Screen;
            if (screen != null)
            {
                e.Value = string.Format(StripView.Properties.Resources.MainForm_ScreenDimensions, cbScreen.Items.IndexOf(screen), screen.Bounds.Width, screen.Bounds.Height);
            }
        }

        /// <summary>
        /// All three radio buttons share this handler, and switching fires it for both the
        /// unchecked and the checked button. Because it reads the Checked states rather than the
        /// sender, both calls give the same result.
        /// </summary>
        private void rbSideMode_Changed(object sender, EventArgs e)
        {
            if (rbDispLeft.Checked)
            {
                m_displayForm.SideMode = SideMode.Left;
                m_appState.SideMode = SideMode.Left;
                // In Left or Right mode the clock is forced hidden and its checkbox locked. Both
                // re-enables the box but leaves it checked.
                chkNoClock.Checked = true;
                chkNoClock.Enabled = false;
            }
            else if (rbDispRight.Checked)
            {
                m_displayForm.SideMode = SideMode.Right;
                m_appState.SideMode = SideMode.Right;
                chkNoClock.Checked = true;
                chkNoClock.Enabled = false;
            }
            else
            {
                m_displayForm.SideMode = SideMode.Both;
                m_appState.SideMode = SideMode.Both;
                chkNoClock.Enabled = true;
            }
            m_appState.Save();
        }

        private void txtBanner_TextChanged(object sender, EventArgs e)
        {
            m_displayForm.BannerText = txtBanner.Text;
            m_appState.BannerText = txtBanner.Text;
            m_appState.Save();
        }

        private void butBrowseLogo_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = StripView.Properties.Resources.MainForm_Open_Logo_Image;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Stored as a full path.
            string filePath = Path.GetFullPath(openFileDialog.FileName);

            // This fires txtLogoFile_TextChanged, which updates the display. AppState.LogoFile is
            // set here because that handler does not set it.
            txtLogoFile.Text = filePath;
            m_appState.LogoFile = filePath;
            m_appState.Save();
        }

        private void chkNoLights_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means hide, so the Show flag is the inverse.
            m_displayForm.ShowLights = !chkNoLights.Checked;
            m_appState.ShowLights = !chkNoLights.Checked;
            m_appState.Save();            
        }

        private void chkNoClock_CheckedChanged(object sender, EventArgs e)
        {
            m_displayForm.ShowClock = !chkNoClock.Checked;
            m_appState.ShowClock = !chkNoClock.Checked;
            m_appState.Save();            
        }

        private void chkNoScores_CheckedChanged(object sender, EventArgs e)
        {
            m_displayForm.ShowScores = !chkNoScores.Checked;
            m_appState.ShowScores = !chkNoScores.Checked;
            m_appState.Save();
        }

        /// <summary>
        /// Updates only the display. AppState.LogoFile is written by butBrowseLogo_Click, while
        /// MainForm_Load uses this path only to push the saved logo.
        /// </summary>
        private void txtLogoFile_TextChanged(object sender, EventArgs e)
        {
            m_displayForm.LogoFile = txtLogoFile.Text;
            m_appState.Save();
        }

        private void txtLeftName_TextChanged(object sender, EventArgs e)
        {
            m_displayForm.LeftName = txtLeftName.Text;
            m_appState.LeftName = txtLeftName.Text;
            m_appState.Save();
        }

        private void txtRightName_TextChanged(object sender, EventArgs e)
        {
            m_displayForm.RightName = txtRightName.Text;
            m_appState.RightName = txtRightName.Text;
            m_appState.Save();
        }

        /// <summary>
        /// Uses the combo text, so the empty first item clears the country.
        /// </summary>
        private void cbLeftCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_displayForm.LeftCountry = cbLeftCountry.Text;
            m_appState.LeftCountry = cbLeftCountry.Text;
            m_appState.Save();
        }

        private void cbRightCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_displayForm.RightCountry = cbRightCountry.Text;
            m_appState.RightCountry = cbRightCountry.Text;
            m_appState.Save();
        }

        private void chkMirrorMode_CheckedChanged(object sender, EventArgs e)
        {
            m_displayForm.ReverseSides = chkMirrorMode.Checked;
            m_appState.MirrorMode = chkMirrorMode.Checked;
            m_appState.Save();
        }

        private void txtLeftPhotoFile_TextChanged(object sender, EventArgs e)
        {
            m_displayForm.LeftPhotoFile = txtLeftPhotoFile.Text;
            m_appState.LeftPhotoFile = txtLeftPhotoFile.Text;
            m_appState.Save();
        }

        private void txtRightPhotoFile_TextChanged(object sender, EventArgs e)
        {
            m_displayForm.RightPhotoFile = txtRightPhotoFile.Text;
            m_appState.RightPhotoFile = txtRightPhotoFile.Text;
            m_appState.Save();
        }
        
        /// <summary>
        /// Only sets the text box; txtLeftPhotoFile_TextChanged then updates the display and
        /// AppState.
        /// </summary>
        private void butBrowseLeft_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = StripView.Properties.Resources.MainForm_Select_Left_Fencer_Photo;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filePath = Path.GetFullPath(openFileDialog.FileName);

            txtLeftPhotoFile.Text = filePath;
            m_appState.Save();
        }

        private void butBrowseRight_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = StripView.Properties.Resources.MainForm_Select_Right_Fencer_Photo;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filePath = Path.GetFullPath(openFileDialog.FileName);

            txtRightPhotoFile.Text = filePath;
            m_appState.Save();
        }

        /// <summary>
        /// Clears only what the display shows. The text boxes, combos and AppState keep their
        /// values, so the saved names come back on the next start, and Save writes the state
        /// unchanged.
        /// </summary>
        private void butClear_Click(object sender, EventArgs e)
        {
            m_displayForm.LeftName = "";
            m_displayForm.RightName = "";
            m_displayForm.LeftPhotoFile = "";
            m_displayForm.RightPhotoFile = "";
            m_displayForm.LeftCountry = "";
            m_displayForm.RightCountry = "";
            m_appState.Save();
        }

        private void chkEnableAds_CheckedChanged(object sender, EventArgs e)
        {
            m_appState.EnableAds = chkEnableAds.Checked;
            m_displayForm.EnableAds = chkEnableAds.Checked;
            m_appState.Save();
        }

        private void cbAdIdleMinutes_Format(object sender, ListControlConvertEventArgs e)
        {
            // Puts the number into the localized minutes format.
            e.Value = string.Format(StripView.Properties.Resources.MainForm_Minutes, e.ListItem);
        }

        private void cbAdIdleMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because the items are only the ints added in MainForm_Load.
            int minutes = (int)cbAdIdleMinutes.SelectedItem;
            m_appState.AdIdleMins = minutes;
            m_displayForm.IdleMinutes = minutes;
            m_appState.Save();
        }

        private void cbRotateAdSeconds_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = string.Format(StripView.Properties.Resources.MainForm_Seconds, e.ListItem);
        }

        private void cbRotateAdSeconds_SelectedIndexChanged(object sender, EventArgs e)
        {
            int seconds = (int)cbRotateAdSeconds.SelectedItem;
            m_appState.AdRotateSeconds = seconds;
            m_displayForm.RotateSeconds = seconds;
            m_appState.Save();
        }

        private void butNewAd_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = StripView.Properties.Resources.MainForm_Open_Advertisement_Image;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Ads are compared by full path, so the same file picked twice is rejected.
            string filePath = Path.GetFullPath(openFileDialog.FileName);

            if (m_appState.AdFiles.Contains(filePath))
            {
                MessageBox.Show(StripView.Properties.Resources.MainForm_The_selected_image_is_already_in_the_file_list_, StripView.Properties.Resources.MainForm_Error);
                return;
            }

            // The list box, AppState and display are all updated so the three stay in step.
            m_appState.AdFiles.Add(filePath);
            lbAdFiles.Items.Add(filePath);
            m_displayForm.AdFiles = m_appState.AdFiles;
            m_appState.Save();
        }

        private void butRemoveAd_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected.
            string filePath = lbAdFiles.SelectedItem as string;
            if (filePath == null)
            {
                MessageBox.Show(StripView.Properties.Resources.MainForm_Please_select_an_image_to_remove_, StripView.Properties.Resources.MainForm_Remove_Image);
                return;
            }

            // Removal needs an explicit Yes; any other answer leaves the list unchanged.
            if (MessageBox.Show(StripView.Properties.Resources.MainForm_Are_you_sure_you_want_to_remove_the_image + Environment.NewLine + filePath, StripView.Properties.Resources.MainForm_Remove_Image , MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            lbAdFiles.Items.Remove(filePath);
            m_appState.AdFiles.Remove(filePath);
            m_displayForm.AdFiles = m_appState.AdFiles;
            m_appState.Save();
        }

        private void txtScanHost_TextChanged(object sender, EventArgs e)
        {
            // Only the trimmed text is stored; the box still shows what was typed.
            m_appState.FTSDMHost = txtScanHost.Text.Trim();
            m_appState.Save();
        }

        private void txtScanStrip_TextChanged(object sender, EventArgs e)
        {
            m_appState.FTSDMStrip = txtScanStrip.Text.Trim();
            m_appState.Save();
        }

        /// <summary>
        /// async void because it is an event handler. A null or empty reply from SetStripUse counts
        /// as success, and any other text is shown on the display.
        /// </summary>
        private async void OnEnterQuickID(string id)
        {
            var error = await m_ftsdmClient.SetStripUse(id);
            if (!string.IsNullOrEmpty(error))
            {
                m_displayForm.ShowError(error);
            }
        }
   }
}
