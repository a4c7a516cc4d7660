/*
 * Shows one strip's live bout display in its own window and keeps a MiniViewInfo record and a
 * StripViewControl in step. The constructor applies the stored position, size, frame and invert
 * settings from the record and then sets an initialization flag. The location and resize handlers
 * write the window's geometry back into the same record only after that flag is set, so the
 * constructor's own moves do not overwrite it. UpdateState takes a batch of state objects, copies
 * each recognized kind onto the control, and repaints once at the end. Closing the window clears
 * the record's back-reference to the form.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using FencingTime.Cyrano;

namespace StripView
{
    internal partial class MiniStripViewForm : Form, IMiniStripViewForm
    {
        /// <summary>
        /// Settings record shared with whoever created this form; geometry changes made here are
        /// written into it, and it points back to this form while the window is open.
        /// </summary>
        private MiniViewInfo m_info;
        /// <summary>
        /// Stays false until the constructor has applied all stored settings; the event handlers
        /// and UpdateState do nothing before then.
        /// </summary>
        private bool m_bInitialized = false;

        /// <summary>
        /// Parameterless delegate used to marshal the control's Refresh onto the control's owning
        /// thread.
        /// </summary>
        private delegate void RefreshFunc();

        public MiniStripViewForm(MiniViewInfo mvi)
        {
            m_info = mvi;

            InitializeComponent();
            // Registers this window on the record; FormClosed sets the reference back to null.
            mvi.Form = this;
            // Setting Location and size here raises LocationChanged and Resize, which are ignored
            // because m_bInitialized is still false.
            Location = new System.Drawing.Point(mvi.ViewX, mvi.ViewY);
            FormBorderStyle = m_info.HideFrame ? FormBorderStyle.None : FormBorderStyle.FixedSingle;
            // A stored width or height of zero or less keeps the designer's default size.
            if (mvi.Width > 0 && mvi.Height > 0)
            {
                this.Width = mvi.Width;
                this.Height = mvi.Height;
            }
            RefreshName();
            stripViewCtl.ShowBanner = false;
            stripViewCtl.Invert = mvi.Invert;
            m_bInitialized = true;
        }

        private void MiniStripViewForm_LocationChanged(object sender, EventArgs e)
        {
            if (m_bInitialized)
            {
                m_info.ViewX = Location.X;
                m_info.ViewY = Location.Y;
            }
        }

        private void MiniStripViewForm_Resize(object sender, EventArgs e)
        {
            if (m_bInitialized)
            {
                // Size is saved only while the frame is shown, so a borderless window's size does
                // not replace the framed size kept in the record.
                if (FormBorderStyle != FormBorderStyle.None)
                {
                    m_info.Width = Width;
                    m_info.Height = Height;
                }
                // Forces the strip control to repaint at the new size.
                stripViewCtl.Invalidate();
            }
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            updateTimer.Enabled = true;
        }

        private void MiniStripViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the back-reference so holders of the record can tell that the window is gone.
            m_info.Form = null;
        }

        public void RefreshName()
        {
            // The window title falls back to the strip number when no display name is set.
            Text = string.IsNullOrEmpty(m_info.DisplayName) ? m_info.StripNum : m_info.DisplayName;
        }

        public void RefreshHorizMode()
        {
            stripViewCtl.Invert = m_info.Invert;
        }

        public void SetPosition(int x, int y)
        {
            Left = x;
            Top = y;
        }

        public void SetSize(int w, int h)
        {
            Width = w;
            Height = h;
        }

        public void SetFrame(bool bShow)
        {
            FormBorderStyle = bShow ? FormBorderStyle.FixedSingle : FormBorderStyle.None;
        }

        public void UpdateState(IEnumerable<IStateData> stateData)
        {
            // A null batch, or a call that arrives during construction, changes nothing and
            // triggers no repaint.
            if (stateData == null || !m_bInitialized)
            {
                return;
            }
            // Items are applied in order, so when a batch holds two items of the same kind the
            // later one wins; items of any other kind are skipped.
            foreach (IStateData curData in stateData)
            {
                if (curData is TimeState)
                {
                    TimeState state = (TimeState)curData;
                    string time;
                    // Example: Minutes 0, Seconds 7, MilliSeconds 45 gives "07.45". If
                    // MilliSeconds is null, the minutes-and-seconds branch is used even below ten
                    // seconds.
                    if (state.Minutes == 0 && state.Seconds < 10 && state.MilliSeconds != null)
                    {   // less than 10 seconds, so display seconds and hundreths of second
                        time = string.Format("{0:00}.{1:00}", state.Seconds, state.MilliSeconds.Value);
                    }
                    else
                    {   //  display minutes and seconds, rounding up to next second if necessary
                        int min = state.Minutes;
                        int sec = state.Seconds;

                        if (state.MilliSeconds != null)
                        {
                            // Any positive fraction rounds the shown second up, so 1:59 with a
                            // nonzero MilliSeconds becomes 2:00 through the 60-second carry.
                            // Exactly zero leaves 1:59 unchanged.
                            if (state.MilliSeconds > 0)
                            {
                                sec++;
                                if (sec == 60)
                                {
                                    sec = 0;
                                    min++;
                                }
                            }
                        }
                        time = string.Format("{0}:{1:00}", min, sec);
                    }
                    stripViewCtl.Time = time;
                    stripViewCtl.State = state.State;
                    // A missing state or the record's HideStatus flag blanks the status text, but
                    // the state itself has still been passed to the control above.
                    if (!state.State.HasValue || m_info.HideStatus)
                    {
                        stripViewCtl.StateMessage = "";
                    }
                    else
                    {
                        // Only five states map to a localized message; every other value shows no
                        // text.
                        switch (state.State.Value)
                        {
                            case CyranoMachineState.OnBreak:
                                stripViewCtl.StateMessage = Properties.Resources.MiniStripViewForm_On_Break;
                                break;
                            case CyranoMachineState.Halted:
                                stripViewCtl.StateMessage = Properties.Resources.MiniStripViewForm_Halted;
                                break;
                            case CyranoMachineState.Ending:
                                stripViewCtl.StateMessage = Properties.Resources.MiniStripViewForm_Ending;
                                break;
                            case CyranoMachineState.Gathering:
                                stripViewCtl.StateMessage = Properties.Resources.MiniStripViewForm_Waiting_for_Bout;
                                break;
                            case CyranoMachineState.MedicalBreak:
                                stripViewCtl.StateMessage = Properties.Resources.MiniStripViewForm_MedicalBreak;
                                break;
                            default:
                                stripViewCtl.StateMessage = "";
                                break;
                        }
                    }
                }
                else if (curData is CompetitorState)
                {
                    CompetitorState competitorState = (CompetitorState)curData;
                    // ClearNames wipes both sides and takes precedence over any names carried in
                    // the same item.
                    if (competitorState.ClearNames)
                    {
                        stripViewCtl.LeftName = "";
                        stripViewCtl.LeftCountry = "";
                        stripViewCtl.RightName = "";
                        stripViewCtl.RightCountry = "";
                    }
                    else
                    {
                        // A side whose flag is false keeps the name and country it already shows.
                        if (competitorState.HasLeft)
                        {
                            stripViewCtl.LeftName = competitorState.NameLeft;
                            stripViewCtl.LeftCountry = competitorState.CountryLeft;

                        }
                        if (competitorState.HasRight)
                        {
                            stripViewCtl.RightName = competitorState.NameRight;
                            stripViewCtl.RightCountry = competitorState.CountryRight;
                        }
                    }
                }
                else if (curData is LightState)
                {
                    LightState lightState = (LightState)curData;
                    // With HideLights set, all four lights are forced off whatever the incoming
                    // values; red drives the left colored light and green the right one.
                    stripViewCtl.LeftColor = !m_info.HideLights && lightState.Red;
                    stripViewCtl.LeftWhite = !m_info.HideLights && lightState.LeftWhite;
                    stripViewCtl.RightColor = !m_info.HideLights && lightState.Green;
                    stripViewCtl.RightWhite = !m_info.HideLights && lightState.RightWhite;
                }
                else if (curData is ScoreState)
                {
                    ScoreState scoreState = (ScoreState)curData;
                    stripViewCtl.ScoreLeft = scoreState.Left;
                    stripViewCtl.ScoreRight = scoreState.Right;
                }
                else if (curData is CardState)
                {
                    CardState cardState = (CardState)curData;
                    stripViewCtl.LeftYellowCards = cardState.LeftYellow;
                    stripViewCtl.LeftRedCards = cardState.LeftRed;
                    stripViewCtl.RightYellowCards = cardState.RightYellow;
                    stripViewCtl.RightRedCards = cardState.RightRed;
                }
                else if (curData is PriorityState)
                {
                    PriorityState priorityState = (PriorityState)curData;
                    stripViewCtl.PriorityLeft = priorityState.LeftPriority;
                    stripViewCtl.PriorityRight = priorityState.RightPriority;
                }
                else if (curData is PeriodState)
                {
                    PeriodState periodState = (PeriodState)curData;
                    stripViewCtl.Period = periodState.PeriodNum;
                }
            }

            // When called off the control's thread, the repaint is marshalled with Invoke, which
            // blocks until the UI thread has run it.
            if (stripViewCtl.InvokeRequired)
            {
                RefreshFunc refreshFunc = new RefreshFunc(stripViewCtl.Refresh);
                Invoke(refreshFunc);
            }
            else
            {
                stripViewCtl.Refresh();
            }
        }
    }
}
