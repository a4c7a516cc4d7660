/*
 * Shows one CustomStripViewControl in its own window, bound to a MiniViewInfo record that holds
 * the view's mode, position, size and display options. The constructor copies those settings into
 * the control and the window. After that, moves and resizes are written back to the record.
 * UpdateState routes each received state object into the control's setters according to the mode,
 * then repaints once, using Invoke when called off the UI thread. The remaining public methods let
 * an owner push changed settings into an open window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FencingTime.Cyrano;

namespace StripView
{
	internal partial class CustomStripViewForm : Form, IMiniStripViewForm
	{
		private MiniViewInfo m_info;
		/// <summary>
		/// Stays false while the constructor sets Location and size, so the change handlers do not
		/// write back to m_info during setup. UpdateState ignores input until it is true.
		/// </summary>
		private bool m_bInitialized;

		public CustomStripViewForm(MiniViewInfo mvi)
		{
			m_info = mvi;
			InitializeComponent();
			// Registers this window on the record. The close handler clears it again.
			mvi.Form = this;
			stripViewCtl.Mode = mvi.HorizMode;
			stripViewCtl.Invert = mvi.Invert;
			stripViewCtl.Mirror = mvi.Mirror;
			stripViewCtl.BlueBackground = mvi.BlueBackground;
			Location = new System.Drawing.Point(mvi.ViewX, mvi.ViewY);
			FormBorderStyle = m_info.HideFrame ? FormBorderStyle.None : FormBorderStyle.Sizable;
			// The stored size is applied only when both dimensions are positive. Otherwise the
			// designer size is kept.
			if (mvi.Width > 0 && mvi.Height > 0)
			{
				Width = m_info.Width;
				Height = m_info.Height;
			}
			RefreshName();
			m_bInitialized = true;
		}

		private void CustomStripViewForm_LocationChanged(object sender, EventArgs e)
		{
			if (m_bInitialized)
			{
				m_info.ViewX = Location.X;
				m_info.ViewY = Location.Y;
			}
		}

		private void CustomStripViewForm_SizeChanged(object sender, EventArgs e)
		{
			if (m_bInitialized)
			{
				// Size is saved only while a frame is shown. A frameless window's size leaves the
				// stored values unchanged.
				if (FormBorderStyle != FormBorderStyle.None)
				{
					m_info.Width = Width;
					m_info.Height = Height;
				}
				stripViewCtl.Invalidate();
			}
		}

		private void updateTimer_Tick(object sender, EventArgs e)
		{
			updateTimer.Enabled = true;
		}

		private void CustomStripViewForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clears the back-reference so the record no longer points at the closed window.
			m_info.Form = null;
		}

		public void RefreshName()
		{
			// The title uses the display name when it is set, and otherwise the strip number.
			Text = Properties.Resources.MiniStripViewForm_Strip + " " +
				(string.IsNullOrEmpty(m_info.DisplayName) ? m_info.StripNum : m_info.DisplayName);
		}

		/// <summary>
		/// Copies the display options into the control without repainting. The change shows at the
		/// next UpdateState refresh or resize.
		/// </summary>
		public void RefreshHorizMode()
		{
			stripViewCtl.Mode = m_info.HorizMode;
			stripViewCtl.Invert = m_info.Invert;
			stripViewCtl.Mirror = m_info.Mirror;
			stripViewCtl.BlueBackground = m_info.BlueBackground;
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
			// Changes only the window. m_info.HideFrame is left as it was.
			FormBorderStyle = bShow ? FormBorderStyle.Sizable : FormBorderStyle.None;
		}

		/// <summary>
		/// Handles each recognized state type in the order given, so a later item of the same type
		/// overwrites an earlier one. Unrecognized items are skipped.
		/// </summary>
		public void UpdateState(IEnumerable<IStateData> stateData)
		{
			if (stateData == null || !m_bInitialized)
				return;
			foreach (IStateData sd in stateData)
			{
				if (sd is CompetitorState)
				{
					CompetitorState cs = (CompetitorState)sd;
					// Live-stream mode takes both sides, and ClearNames blanks all four fields.
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						if (cs.ClearNames)
						{
							stripViewCtl.FencerName = "";
							stripViewCtl.Country = "";
							stripViewCtl.FencerName2 = "";
							stripViewCtl.Country2 = "";
						}
						else
						{
							if (cs.HasLeft)
							{
								stripViewCtl.FencerName = cs.NameLeft;
								stripViewCtl.Country = cs.CountryLeft;
							}
							if (cs.HasRight)
							{
								stripViewCtl.FencerName2 = cs.NameRight;
								stripViewCtl.Country2 = cs.CountryRight;
							}
						}
					}
					else if (stripViewCtl.Mode == HorizMode.RedNameFront
						|| stripViewCtl.Mode == HorizMode.RedNameBack
						|| stripViewCtl.Mode == HorizMode.RedNameFrontLight
						|| stripViewCtl.Mode == HorizMode.RedNameBackLight)
					{
						// Red name modes take the left competitor. Every other mode falls to the
						// right side. With ClearNames set, the names are copied as the state holds
						// them.
						if (cs.HasLeft || cs.ClearNames)
						{
							stripViewCtl.FencerName = cs.NameLeft;
							stripViewCtl.Country = cs.CountryLeft;
						}
					}
					else
					{
						if (cs.HasRight || cs.ClearNames)
						{
							stripViewCtl.FencerName = cs.NameRight;
							stripViewCtl.Country = cs.CountryRight;
						}
					}
				}
				else if (sd is TimeState)
				{
					TimeState ts = (TimeState)sd;
					string sTime;
					// Under ten seconds with milliseconds present, the clock shows seconds and
					// hundredths, for example 7 s and 45 gives "07.45". Otherwise any partial
					// second rounds up, so 1:59 plus 200 ms shows 2:00.
					if (ts.Minutes == 0 && ts.Seconds < 10 && ts.MilliSeconds != null)
					{
						sTime = string.Format("{0:00}.{1:00}", ts.Seconds, ts.MilliSeconds);
					}
					else
					{
						int min = ts.Minutes;
						int sec = ts.Seconds;
						if (ts.MilliSeconds != null && ts.MilliSeconds > 0)
						{
							sec++;
							if (sec == 60)
							{
								sec = 0;
								min++;
							}
						}
						sTime = string.Format("{0}:{1:00}", min, sec);
					}
					// A hidden clock stores an empty string and a null state.
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip && m_info.HideClock)
					{
						stripViewCtl.Clock = "";
						stripViewCtl.State = null;
					}
					else
					{
						stripViewCtl.Clock = sTime;
						stripViewCtl.State = ts.State;
					}
				}
				else if (sd is LightState)
				{
					LightState ls = (LightState)sd;
					// Hidden lights are forced off in live-stream mode only.
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip && m_info.HideLights)
					{
						stripViewCtl.Red = false;
						stripViewCtl.Green = false;
						stripViewCtl.WhiteLeft = false;
						stripViewCtl.WhiteRight = false;
					}
					else
					{
						stripViewCtl.Red = ls.Red;
						stripViewCtl.Green = ls.Green;
						stripViewCtl.WhiteLeft = ls.LeftWhite;
						stripViewCtl.WhiteRight = ls.RightWhite;
					}
				}
				else if (sd is ScoreState)
				{
					ScoreState ss = (ScoreState)sd;
					// Live-stream mode tests the control's Mode, while the single-score modes test
					// m_info.HorizMode. They agree once RefreshHorizMode has run.
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						stripViewCtl.Score = ss.Left;
						stripViewCtl.Score2 = ss.Right;
					}
					else if (m_info.HorizMode == HorizMode.LeftScore)
					{
						stripViewCtl.Score = ss.Left;
					}
					else if (m_info.HorizMode == HorizMode.RightScore)
					{
						stripViewCtl.Score = ss.Right;
					}
				}
				else if (sd is PriorityState)
				{
					PriorityState ps = (PriorityState)sd;
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						stripViewCtl.Priority = ps.LeftPriority;
						stripViewCtl.Priority2 = ps.RightPriority;
					}
					else if (m_info.HorizMode == HorizMode.LeftPriority)
					{
						stripViewCtl.Priority = ps.LeftPriority;
					}
					else if (m_info.HorizMode == HorizMode.RightPriority)
					{
						stripViewCtl.Priority = ps.RightPriority;
					}
				}
				else if (sd is CardState)
				{
					CardState cs = (CardState)sd;
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						stripViewCtl.YellowCards = cs.LeftYellow;
						stripViewCtl.RedCards = cs.LeftRed;
						stripViewCtl.YellowCards2 = cs.RightYellow;
						stripViewCtl.RedCards2 = cs.RightRed;
					}
					else if (m_info.HorizMode == HorizMode.LeftCards)
					{
						stripViewCtl.YellowCards = cs.LeftYellow;
						stripViewCtl.RedCards = cs.LeftRed;
					}
					else
					{
						stripViewCtl.YellowCards = cs.RightYellow;
						stripViewCtl.RedCards = cs.RightRed;
					}
				}
				else if (sd is PeriodState)
				{
					PeriodState perState = (PeriodState)sd;
					stripViewCtl.Period = perState.PeriodNum;
				}
				else if (sd is U2FState)
				{
					// P-card counts are stored for both sides whatever the mode. Only the
					// live-stream painter draws them.
					U2FState u2s = (U2FState)sd;
					stripViewCtl.PCards = u2s.NumPLeft;
					stripViewCtl.PCards2 = u2s.NumPRight;
				}
			}
			// Refresh paints immediately. From another thread, Invoke runs it on the UI thread and
			// waits, and it is skipped once the form is disposing or disposed.
			if (stripViewCtl.InvokeRequired)
			{
				RefreshFunc refreshFunc = new RefreshFunc(stripViewCtl.Refresh);
				if (!Disposing && !IsDisposed)
					Invoke(refreshFunc);
			}
			else
			{
				stripViewCtl.Refresh();
			}
		}

		/// <summary>
		/// Matches Refresh's parameterless signature so it can be passed to Invoke.
		/// </summary>
		private delegate void RefreshFunc();
	}
}
