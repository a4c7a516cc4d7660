/*
 * Drives a borderless scoreboard window: outside code pushes settings through write-only
 * properties and bout data through UpdateState, which copies time, names, lights, scores, cards,
 * priority, period and penalty counts into the strip control. A digits-only text box hands a typed
 * bout ID to subscribers on Enter. Three timers share the advertising work: updateTimer repaints
 * and hides the ad whenever CanShowAds fails, timerStartAds shows the logo after idle time, and
 * timerHoldAd rotates through the ad list. Most setters and key handlers set m_bStopAdsNextUpdate
 * so the next update tick hides the ad, and HideAdvertisement clears that flag and restarts the
 * idle countdown.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using log4net;

using FencingTime.Cyrano;

namespace StripView
{
    internal partial class DisplayForm : Form
    {
        public delegate void EnterBoutIDFunc(string id);
        /// <summary>
        /// Raised on Enter with the trimmed box text, which can be an empty string; handlers run
        /// while the box is disabled.
        /// </summary>
        public event EnterBoutIDFunc OnEnterBoutID;

        private static ILog s_log = LogManager.GetLogger(typeof(DisplayForm));

        /// <summary>
        /// Shown first in every ad cycle and also used as the rotation's start marker, since
        /// timerHoldAd_Tick compares ImageLocation against this exact string.
        /// </summary>
        private const string kFTLogoFile = "FTLogoLarge.png";

        /// <summary>
        /// Goes false when EnableAds is set false or when the logo itself fails to load.
        /// </summary>
        private bool m_bEnableAds = true;

        /// <summary>
        /// Kept apart from the control's own flag so UpdateState can mask incoming light states
        /// with it.
        /// </summary>
        private bool m_bShowLights = true;
        /// <summary>
        /// Set on every UpdateState call, even when the state data is null.
        /// </summary>
        private bool m_bWaitingForBout;
        /// <summary>
        /// One-shot request to drop the ad: updateTimer_Tick then finds CanShowAds false and calls
        /// HideAdvertisement, which clears it again.
        /// </summary>
        private bool m_bStopAdsNextUpdate;

        /// <summary>
        /// Order of this list is the rotation order; the AdFiles setter replaces it by reference.
        /// </summary>
        private IList<string> m_adFiles = new List<string>();

        public DisplayForm(MainForm mf)
        {
            // The designer leaves MainForm null, so it must be assigned after InitializeComponent.
            InitializeComponent();
            
            stripViewCtl.MainForm = mf;
        }

        private void DisplayForm_Load(object sender, EventArgs e)
        {
            updateTimer.Start();
            timerStartAds.Start();

            // Focus goes to the bout box so digits typed at the display land there.
            txtBoutID.Focus();
        }

        /// <summary>
        /// Clicking a visible ad dismisses it and restarts the idle countdown through
        /// HideAdvertisement.
        /// </summary>
        private void bmpAdvertisement_MouseClick(object sender, MouseEventArgs e)
        {
            if (bmpAdvertisement.Visible)
            {
                HideAdvertisement();
            }
        }


        #region External display properties


        /// <summary>
        /// Like most setters below, this one marks ads for stopping so the changed display is not
        /// hidden behind an ad.
        /// </summary>
        public string BannerText
        {
            set
            {
                stripViewCtl.BannerText = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string LogoFile
        {
            set
            {
                stripViewCtl.UserLogoFile = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string LeftName
        {
            set
            {
                stripViewCtl.LeftName = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string LeftCountry
        {
            set
            {
                stripViewCtl.LeftCountry = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string LeftPhotoFile
        {
            set
            {
                stripViewCtl.LeftPhotoFile = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string RightName
        {
            set
            {
                stripViewCtl.RightName = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string RightCountry
        {
            set
            {
                stripViewCtl.RightCountry = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public string RightPhotoFile
        {
            set
            {
                stripViewCtl.RightPhotoFile = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        /// <summary>
        /// Enabling does not show an ad at once; it only lets the next idle tick do so, while
        /// disabling forces a hide on the next update tick.
        /// </summary>
        public bool EnableAds
        {
            set
            {
                m_bEnableAds = value;
                if (!m_bEnableAds)
                {
                    m_bStopAdsNextUpdate = true;
                }
            }
        }

        public int IdleMinutes
        {
            set
            {
                // Minutes to milliseconds: 3 gives 3 * 1000 * 60 = 180000.
                timerStartAds.Interval = value * 1000 * 60;

                // Stop then Start makes the new interval count from now; a stopped timer is left
                // stopped.
                if (timerStartAds.Enabled)
                {
                    timerStartAds.Stop();
                    timerStartAds.Start();
                }
            }
        }

        public bool ReverseSides
        {
            set
            {
                stripViewCtl.SwapSides = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public int RotateSeconds
        {
            set
            {
                // Seconds per ad to milliseconds: 8 gives 8000.
                timerHoldAd.Interval = value * 1000;

                if (timerHoldAd.Enabled)
                {
                    timerHoldAd.Stop();
                    timerHoldAd.Start();
                }
            }
        }

        public IList<string> AdFiles
        {
            set
            {
                m_adFiles = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public bool ShowLights
        {
            set
            {
                m_bShowLights = value;
                // Stored here as well so later light states from UpdateState are forced off when
                // hidden.
                stripViewCtl.ShowLights = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public bool ShowClock
        {
            set
            {
                stripViewCtl.ShowTime = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public bool ShowScores
        {
            set
            {
                stripViewCtl.ShowScores = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        public SideMode SideMode
        {
            set
            {
                stripViewCtl.SideMode = value;
                m_bStopAdsNextUpdate = true;
            }
        }

        #endregion

        private void txtBoutID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Text is captured and cleared before the handlers run, so the box is empty for
                // the next ID.
                string boutID = txtBoutID.Text.Trim();
                e.Handled = true;
                txtBoutID.Text = "";

                if (OnEnterBoutID != null)
                {
                    // Disabled while handlers run, so keys typed meanwhile do not reach the box.
                    txtBoutID.Enabled = false;
                    OnEnterBoutID(boutID);
                    txtBoutID.Enabled = true;
                }

                m_bStopAdsNextUpdate = true;
            }
        }

        private void txtBoutID_KeyPress(object sender, KeyPressEventArgs e)
        {
            const string kAllowedChars = "0123456789";

            // Only digits get through; Enter is still seen by txtBoutID_KeyUp, which works on key
            // codes rather than characters.
            if (kAllowedChars.IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;
            }

            // Any keypress, even a rejected one, counts as activity and stops ads.
            m_bStopAdsNextUpdate = true;
        }

        /// <summary>
        /// Fires once, one interval after ShowError, then stops itself.
        /// </summary>
        private void timerError_Tick(object sender, EventArgs e)
        {
            timerError.Stop();
            lblError.Text = "";
        }

        /// <summary>
        /// Items are dispatched by runtime type, unknown types are ignored, and a later item of the
        /// same type overwrites an earlier one.
        /// </summary>
        public void UpdateState(IEnumerable<IStateData> stateData, bool bWaitingForBout)
        {
            m_bWaitingForBout = bWaitingForBout;

            if (stateData == null)
            {
                return;
            }

            foreach (object o in stateData)
            {
                if (o is TimeState)
                {
                    TimeState ts = (TimeState) o;
                    string timeString;
                    // Under ten seconds with hundredths present, the clock shows seconds and
                    // fraction: 7 s and 45 gives "07.45".
                    if ((ts.Minutes == 0) && (ts.Seconds < 10) && (ts.MilliSeconds != null))
                    {
                        timeString = $"{ts.Seconds:00}.{ts.MilliSeconds.Value:00}";
                    }
                    else
                    {
                        // Otherwise any partial second rounds up: 1:59 with 300 left gives seconds
                        // 60, which carries to "2:00"; 0:12 with 5 gives "0:13".
                        int minutes = ts.Minutes;
                        int seconds = ts.Seconds;
                        if (ts.MilliSeconds != null)
                        {
                            if (ts.MilliSeconds.Value > 0)
                            {
                                seconds++;
                                if (seconds == 60)
                                {
                                    seconds = 0;
                                    minutes++;
                                }
                            }
                        }

                        timeString = $"{minutes}:{seconds:00}";
                    }

                    stripViewCtl.Time = timeString;
                    stripViewCtl.State = ts.State;
                }
                else if (o is CompetitorState)
                {
                    CompetitorState compState = (CompetitorState)o;
                    // Null fields keep the names already shown, so partial updates do not blank a
                    // side.
                    if (compState.NameLeft != null)
                    {
                        stripViewCtl.LeftName = compState.NameLeft;
                    }
                    if (compState.NameRight != null)
                    {
                        stripViewCtl.RightName = compState.NameRight;
                    }
                    if (compState.CountryLeft != null)
                    {
                        stripViewCtl.LeftCountry = compState.CountryLeft;
                    }
                    if (compState.CountryRight != null)
                    {
                        stripViewCtl.RightCountry = compState.CountryRight;
                    }
                }
                else if (o is LightState)
                {
                    LightState ls = (LightState)o;
                    // Red maps to the left side and Green to the right; all four go off when
                    // lights are hidden.
                    stripViewCtl.LeftColor = m_bShowLights && ls.Red;
                    stripViewCtl.LeftWhite = m_bShowLights && ls.LeftWhite;
                    stripViewCtl.RightColor = m_bShowLights && ls.Green;
                    stripViewCtl.RightWhite = m_bShowLights && ls.RightWhite;
                }
                else if (o is ScoreState)
                {
                    ScoreState ss = (ScoreState)o;
                    stripViewCtl.ScoreLeft = ss.Left;
                    stripViewCtl.ScoreRight = ss.Right;
                }
                else if (o is CardState)
                {
                    CardState cs = (CardState)o;
                    stripViewCtl.LeftYellowCards = cs.LeftYellow;
                    stripViewCtl.LeftRedCards = cs.LeftRed;
                    stripViewCtl.RightYellowCards = cs.RightYellow;
                    stripViewCtl.RightRedCards = cs.RightRed;
                }
                else if (o is PriorityState)
                {
                    PriorityState ps = (PriorityState)o;
                    stripViewCtl.PriorityLeft = ps.LeftPriority;
                    stripViewCtl.PriorityRight = ps.RightPriority;
                }
                else if (o is PeriodState)
                {
                    PeriodState perState = (PeriodState)o;
                    stripViewCtl.Period = perState.PeriodNum;
                }
                else if (o is U2FState)
                {
                    U2FState u2fState = (U2FState)o;
                    stripViewCtl.LeftPCards = u2fState.NumPLeft;
                    stripViewCtl.RightPCards = u2fState.NumPRight;
                }
            }
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // Runs every tick, so any stop condition removes a visible ad within one interval.
            if (!CanShowAds)
            {
                HideAdvertisement();
            }

            stripViewCtl.Invalidate();
            // Focus is reclaimed only while this form already holds focus, so other windows keep
            // theirs.
            updateTimer.Enabled = true;

            if (ContainsFocus)
            {
                txtBoutID.Focus();
            }
        }
        
        /// <summary>
        /// Ads are allowed only when enabled, waiting for a bout, not asked to stop, and with no
        /// names on the strip.
        /// </summary>
        private bool CanShowAds
        {
            get
            {
                if (!m_bEnableAds)
                {
                    return false;
                }

                if (!m_bWaitingForBout)
                {
                    return false;
                }

                if (m_bStopAdsNextUpdate)
                {
                    return false;
                }

                if (stripViewCtl.HasNames)
                {
                    return false;
                }

                return true;
            }
        }

        private void timerStartAds_Tick(object sender, EventArgs e)
        {
            // Each cycle begins with the logo; timerHoldAd then moves on to the ad list.
            if ((!bmpAdvertisement.Visible) && CanShowAds)
            {
                bmpAdvertisement.BringToFront();
                bmpAdvertisement.Visible = true;
                bmpAdvertisement.ImageLocation = kFTLogoFile;
                timerHoldAd.Start();
            }

            timerStartAds.Start();
        }

        private void timerHoldAd_Tick(object sender, EventArgs e)
        {
            string imageFile = bmpAdvertisement.ImageLocation;
            string nextImageFile = null;

            //Go to next ad
            if (imageFile == kFTLogoFile)
            {
                // first item in list
                int i = -1;
                // Starting from index 0, missing files are skipped; ElementAtOrDefault returns
                // null past the end, which ends the search.
                do
                {
                    i++;

                    nextImageFile = m_adFiles.ElementAtOrDefault(i);
                    
                    if (nextImageFile == null)
                    {
                        break;
                    }
                }
                while (!File.Exists(nextImageFile));
            }
            else
            {
                // From the current ad, the next existing file is sought; a file no longer in the
                // list yields -1 and no next file, so the logo follows.
                int i = m_adFiles.IndexOf(imageFile);
                if (i != -1)
                {
                    // With list [a, b, c] where b is missing, the cycle is logo, a, c, then logo
                    // again.
                    while (true)
                    {
                        i++;
      
                        nextImageFile = m_adFiles.ElementAtOrDefault(i);
                        if (nextImageFile == null)
                        {
                            break;
                        }

                        if (File.Exists(nextImageFile))
                        {
                            break;
                        }
                    }
                }
            }

            if (!String.IsNullOrEmpty(nextImageFile))
            {
                // A failed load is logged and treated as no next file, so the logo is tried
                // instead.
                try
                {
                    bmpAdvertisement.ImageLocation = nextImageFile;
                    timerHoldAd.Start();
                }
                catch (Exception ex)
                {
                    s_log.Error($"Unable to load ad image {nextImageFile}", ex);
                    nextImageFile = null;
                }
            }

            //Go to FTLogo
            if (string.IsNullOrEmpty(nextImageFile))
            {
                // Reached at the end of the list, when no ad file exists, or after a load error.
                try
                {
                    bmpAdvertisement.ImageLocation = kFTLogoFile;
                    timerHoldAd.Start();
                }
                catch (Exception ex)
                {
                    s_log.Error("Unable to load ad image " + kFTLogoFile, ex);
                    //no more ads no matter how long it has been
                    m_bEnableAds = false;
                    m_bStopAdsNextUpdate = true;
                }
            }
        }

        private delegate void HideAdvertisementFunc();

        private void HideAdvertisement()
        {
            // Callers on another thread are marshalled to the UI thread with a blocking Invoke.
            if (InvokeRequired)
            {
                HideAdvertisementFunc del = HideAdvertisement;
                Invoke(del);
            }
            else
            {
                // Clearing here makes the stop request one-shot; it is set again by the next
                // change.
                m_bStopAdsNextUpdate = false;

                bmpAdvertisement.Visible = false;
                timerHoldAd.Stop();

                // Stop then Start resets the idle countdown, so the next ad waits a full interval.
                timerStartAds.Stop();
                timerStartAds.Start();
            }
        }

        public void ShowError(string msg)
        {
            lblError.Text = msg;
            // An empty message clears the label without starting the timer. Stop and Start give
            // each message the full interval.
            if (!String.IsNullOrEmpty(msg))
            {
                timerError.Stop();
                timerError.Start();
            }

            // Any call, including one that clears the message, stops ads so the error is visible.
            m_bStopAdsNextUpdate = true;
        }
    }
}
