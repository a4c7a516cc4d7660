using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace StripView
{
	/// <summary>
	/// Form containing a horizontal strip viewer control
	/// </summary>
	internal partial class HorizMiniStripViewForm : Form, IMiniStripViewForm
	{
		/// <summary>
		/// One form per MiniViewInfo. The constructor registers the form in mvi.Form and closing
		/// clears it again.
		/// </summary>
		MiniViewInfo m_info;
		/// <summary>
		/// Setting Location and Size in the constructor raises LocationChanged and SizeChanged.
		/// This flag keeps those handlers from writing back into m_info, and makes UpdateState
		/// ignore data, until construction ends.
		/// </summary>
		private bool m_bInitialized = false;

		private delegate void RefreshFunc();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mvi">Mini strip view info</param>
		public HorizMiniStripViewForm(MiniViewInfo mvi)
		{
			m_info = mvi;
			InitializeComponent();
			mvi.Form = this;

			// Set the horizontal view mode for this form
			stripViewCtl.Mode = mvi.HorizMode;
			stripViewCtl.Invert = mvi.Invert;
			stripViewCtl.BlueBackground = mvi.BlueBackground;

			// Position the form according to the mini-view info
			Location = new System.Drawing.Point(mvi.ViewX, mvi.ViewY);

			// Set the frame property
			FormBorderStyle = (m_info.HideFrame ? 
				FormBorderStyle.None : FormBorderStyle.Sizable);

			// Set the size property
			if (mvi.Width > 0 && mvi.Height > 0)
			{
				Width = m_info.Width;
				Height = m_info.Height;
			}

			RefreshName();
			m_bInitialized = true;
		}

		private void HorizMiniStripViewForm_LocationChanged(object sender, EventArgs e)
		{
			// Guard against setting the location before initialization
			if (!m_bInitialized)
				return;

			// Save the new form position in the mini view info
			m_info.ViewX = Location.X;
			m_info.ViewY = Location.Y;
		}

		private void HorizMiniStripViewForm_SizeChanged(object sender, EventArgs e)
		{
			// Guard against setting the size before initialization
			if (!m_bInitialized)
				return;

			// Save the new form size in the mini view info
			if (FormBorderStyle != FormBorderStyle.None)
			{
				m_info.Width = Width;
				m_info.Height = Height;
			}
			// Forces a repaint, because every layout is computed from the current size.
			stripViewCtl.Invalidate();
		}

		private void updateTimer_Tick(object sender, EventArgs e)
		{
			updateTimer.Enabled = true;
		}

		private void HorizMiniStripViewForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Tell the mini-view info that his form is gone
			m_info.Form = null;
		}

		/// <summary>
		/// Refresh the form's name from the updated mini view info, if he changed
		/// </summary>
		public void RefreshName()
		{
			// Falls back to the strip number when no display name is set.
			Text = Properties.Resources.MiniStripViewForm_Strip + 
				" " + (string.IsNullOrEmpty(m_info.DisplayName) ? 
				m_info.StripNum : m_info.DisplayName);
		}

		// Refresh the form's horizontal mode
		public void RefreshHorizMode()
		{
			stripViewCtl.Mode = m_info.HorizMode;
			stripViewCtl.Invert = m_info.Invert;
			stripViewCtl.BlueBackground = m_info.BlueBackground;
		}

		/// <summary>
		/// Set the position of the mini-view form
		/// </summary>
		/// <param name="x">The horizontal location of the form</param>
		/// <param name="y">The vertical location of the form</param>
		public void SetPosition(int x, int y)
		{
			// Set the new location for the form
			Left = x;
			Top = y;
		}

		public void SetSize(int w, int h)
		{
			Width = w;
			Height = h;
		}

		/// <summary>
		/// Sets whether or not the form will display a frame (border, menu host)
		/// </summary>
		/// <param name="bShow">Whether or not to show the frame</param>
		public void SetFrame(bool bShow)
		{
			FormBorderStyle = (bShow ? FormBorderStyle.Sizable :
				FormBorderStyle.None);
		}

		/// <summary>
		/// Copy the new state for this mini-view into the strip view form
		/// </summary>
		/// <param name="stateData">An IEnumerable of data for the strip view</param>
		public void UpdateState(IEnumerable<IStateData> stateData)
		{
			// Nothing is applied when the data is null or before construction has finished.
			if (stateData == null || !m_bInitialized)
				return;

			foreach (IStateData data in stateData)
			{
				// Update the strings in the control
				if (data is CompetitorState)
				{
					CompetitorState cs = data as CompetitorState;
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						// A state flagged for neither side clears both names and countries.
						if (cs.HasLeft || cs.HasRight)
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
						else
						{
							stripViewCtl.FencerName = "";
							stripViewCtl.Country = "";
							stripViewCtl.FencerName2 = "";
							stripViewCtl.Country2 = "";
						}

					}
					else if (stripViewCtl.Mode == HorizMode.RedNameFront ||
						stripViewCtl.Mode == HorizMode.RedNameBack)
					{
						// Update for single fencer views
						if (cs.HasLeft || (!cs.HasLeft && !cs.HasRight))
						{
							stripViewCtl.FencerName = cs.NameLeft;
							stripViewCtl.Country = cs.CountryLeft;
						}
					}
					else
					{
						// Every mode not handled above, not only the green views, takes the right
						// competitor.
						if (cs.HasRight || (!cs.HasLeft && !cs.HasRight))
						{
							stripViewCtl.FencerName = cs.NameRight;
							stripViewCtl.Country = cs.CountryRight;
						}
					}
				}

				// Update the clock string in the control
				else if (data is TimeState)
				{
					// Some timers go into decimal second mode
					TimeState ts = data as TimeState;
					string strClock;
					// With milliseconds present the clock reads seconds.hundredths, for example
					// "09.45"; otherwise it reads "2:05".
					if (ts.MilliSeconds != null)
						strClock = string.Format("{0:00}.{1:00}", ts.Seconds, ts.MilliSeconds.Value);
					else
						strClock = string.Format("{0}:{1:00}", ts.Minutes, ts.Seconds);

					// HideClock and HideLights only take effect in the live stream band.
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip && m_info.HideClock)
						stripViewCtl.Clock = "";
					else
						stripViewCtl.Clock = strClock;
				}

				// Update the lights in the control
				else if (data is LightState)
				{
					LightState ls = data as LightState;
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

				// Update the scores in the control
				else if (data is ScoreState)
				{
					ScoreState ss = data as ScoreState;
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						stripViewCtl.Score = ss.Left;
						stripViewCtl.Score2 = ss.Right;
					}
					else if (m_info.HorizMode == HorizMode.LeftScore)
						stripViewCtl.Score = ss.Left;
					else if (m_info.HorizMode == HorizMode.RightScore)
						stripViewCtl.Score = ss.Right;
				}

				// Update the priorities in the control
				else if (data is PriorityState)
				{
					PriorityState ps = data as PriorityState;
					if (stripViewCtl.Mode == HorizMode.LiveStreamStrip)
					{
						stripViewCtl.Priority = ps.LeftPriority;
						stripViewCtl.Priority2 = ps.RightPriority;
					}
					else if (m_info.HorizMode == HorizMode.LeftPriority)
						stripViewCtl.Priority = ps.LeftPriority;
					else if (m_info.HorizMode == HorizMode.RightPriority)
						stripViewCtl.Priority = ps.RightPriority;
				}

				// Update the cards in the control
				else if (data is CardState)
				{
					CardState cs = data as CardState;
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
			}

			// Render the content of the strip view
			if (stripViewCtl.InvokeRequired)
			{
				RefreshFunc d = new RefreshFunc(stripViewCtl.Refresh);
				Invoke(d);
			}
			else
			{
				stripViewCtl.Refresh();
			}
		}
	}
}
