/*
 * Startup dialog that lets the user pick single or multi mode and the interface language, and
 * confirms on its own after a countdown if nobody interacts. The constructor preselects the mode
 * and culture from the AppState, applies that culture to the form, and starts a one-second timer.
 * Any change of mode or language, or Cancel, stops the countdown. OK, or the countdown dropping
 * below zero, writes the language and mode back into the AppState and closes with OK, and
 * AutoStarted tells the caller which of the two happened.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
using System.Threading;
using System.Linq;
using FencingTime.Common;

namespace StripView
{
    internal partial class OperationModeForm : Form, ILocalizable
    {
        private AppState m_appState;
        /// <summary>
        /// Seconds left before auto-start; the tick handler lowers it by one on each one-second
        /// tick.
        /// </summary>
        private int m_countdown = 10;

        public OperationModeForm(AppState state)
        {
            m_appState = state;
            InitializeComponent();
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            Text = string.Format("ValneTix StripView v{0}.{1}", VersionFormatter.Format(version), version.Revision);

            // A RunMode other than these two strings leaves both buttons unchecked, and OK or
            // auto-start then stores "Multi", since anything not single counts as multi.
            rbSingle.Checked = m_appState.RunMode == "Single";
            rbMulti.Checked = m_appState.RunMode == "Multi";

            CultureInfo uiCulture = CultureInfo.CurrentUICulture;
            // A stored language name overrides the system UI culture; the CultureInfo constructor
            // throws on a name it does not recognize.
            if (!String.IsNullOrEmpty(m_appState.Language))
            {
                uiCulture = new CultureInfo(m_appState.Language);
            }
            cbLanguage.DisplayMember	= "DisplayName";
            cbLanguage.Items.AddRange(CultureManager.GetAvailableCultures().ToArray());
            cbLanguage.SelectedItem = uiCulture;
            ChangeLanguage(uiCulture);

            AutoStarted = false;
            // Re-enabled here because choosing the initial item above can raise
            // SelectedIndexChanged, which stops the countdown and hides the label.
            startTimer.Enabled = true;
            lblCountdown.Text = string.Format(Properties.Resources.OperationModeForm_AutoStart, m_countdown);
            lblCountdown.Visible = true;
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            StopCountdown();
            CultureInfo cultureInfo = (CultureInfo)cbLanguage.SelectedItem;
            ChangeLanguage(cultureInfo);
        }

        /// <summary>
        /// True only when the dialog closed through the countdown; the caller passes it on to the
        /// single-strip main form.
        /// </summary>
        public bool AutoStarted { get; set; }

        private void ChangeLanguage(CultureInfo cultureInfo)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Resources are reapplied only when the culture differs from the thread's current
                // UI culture, so reselecting the same language does nothing.
                if (!cultureInfo.Equals(Thread.CurrentThread.CurrentUICulture))
                {
                    // This also changes the culture for later resource lookups on this thread,
                    // including those made after the dialog closes.
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(OperationModeForm));

                    // Layout is suspended on the whole control tree so that applying many resource
                    // values does not trigger a layout pass after each one.
                    SuspendAllLayout(this);

                    resources.ApplyResources(this, "$this");
                    // Recurses through nested controls and uses each control's Name as its
                    // resource key, the same keys InitializeComponent uses.
                    ForEachChildControl(this, resources);

                    ResumeAllLayout(this);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the form keeps whatever text had been applied
                // up to that point.
                LogManager.GetLogger(typeof(OperationModeForm)).Error("Error changing language", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ForEachChildControl(Control parentControl, ComponentResourceManager resources)
        {
            Control.ControlCollection controls = parentControl.Controls;
            int count = controls.Count;
            for (int i = 0; i < count; ++i)
            {
                Control control = controls[i];
                resources.ApplyResources(control, control.Name);
                if (control.HasChildren) ForEachChildControl(control, resources);
            }     
        }

        private static void SuspendAllLayout(Control parentControl)
        {
            parentControl.SuspendLayout();
            foreach (Control control in parentControl.Controls)
            {
                SuspendAllLayout(control);
            }
        }

        /// <summary>
        /// Children resume before their parent, so the parent's layout pass sees their final sizes.
        /// </summary>
        private static void ResumeAllLayout(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                ResumeAllLayout(control);
            }
            parentControl.ResumeLayout(false);
            parentControl.PerformLayout();
        }

        private void rbMulti_CheckedChanged(object sender, EventArgs e)
        {
            StopCountdown();
        }

        private void rbSingle_CheckedChanged(object sender, EventArgs e)
        {
            StopCountdown();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            StopCountdown();
            DialogResult = DialogResult.Cancel;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // With no language selected, "en-US" is stored.
            if (cbLanguage.SelectedItem == null)
            {
                m_appState.Language = "en-US";
            }
            else
            {
                m_appState.Language = ((CultureInfo)cbLanguage.SelectedItem).Name;
            }
            m_appState.RunMode = (rbSingle.Checked ? "Single" : "Multi");
            AutoStarted = false;

            DialogResult = DialogResult.OK;
        }

        private void startTimer_Tick(object sender, EventArgs e)
        {
            --m_countdown;
            // With m_countdown starting at 10, the label shows 10 down to 0 and the dialog closes
            // on the eleventh tick, about eleven seconds after opening.
            if (m_countdown < 0)
            {
                if (cbLanguage.SelectedItem == null)
                {
                    m_appState.Language = "en-US";
                }
                else
                {
                    m_appState.Language = ((CultureInfo)cbLanguage.SelectedItem).Name;
                }
                m_appState.RunMode = (rbSingle.Checked ? "Single" : "Multi");
                AutoStarted = true;

                DialogResult = DialogResult.OK;
                return;
            }
            lblCountdown.Text = string.Format(Properties.Resources.OperationModeForm_AutoStart, m_countdown);
            startTimer.Enabled = true;
        }

        private void StopCountdown()
        {
            // No handler in this form restarts the timer afterwards, so any interaction cancels
            // auto-start for good.
            startTimer.Enabled = false;
            lblCountdown.Visible = false;
        }
    }
}
