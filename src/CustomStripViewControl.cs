/*
 * Renders one fencing scoreboard element into a double-buffered control, and the HorizMode value
 * picks which element. Callers push state through write-only setters that only store fields.
 * Nothing is redrawn until the owner calls Refresh or Invalidate. The Paint handler then fills the
 * background, optionally rotates the whole canvas 180 degrees, and hands off to one painter per
 * group of modes. Each painter sizes its rectangles as fractions of the current Width and Height,
 * so the layout scales with the control, and sends text through DrawStringScaled and flags through
 * DrawFlag.
 */
using FencingTime;
using FencingTime.Cyrano;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace StripView
{
	public partial class CustomStripViewControl : UserControl
	{
		/// <summary>
		/// Only runs the designer setup, which wires the Paint handler. Drawn values start at their
		/// field defaults, so the clock reads 3:00 and the period 1 until state arrives.
		/// </summary>
		public CustomStripViewControl()
		{
			InitializeComponent();
		}

		#region Properties

		/// <summary>
		/// Selects which painter the Paint handler calls. This is the only property here with a
		/// getter, and the owning form reads it to route incoming state.
		/// </summary>
		private HorizMode m_mode;
		public HorizMode Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		/// <summary>
		/// Holds the left competitor's name in live-stream mode. In the single-name modes it is the
		/// only name drawn, and the form stores whichever side the mode shows.
		/// </summary>
		private string m_name = "";
		public string FencerName
		{
			set { m_name = value; }
		}

		/// <summary>
		/// Country value passed to the flag lookup for the name held in m_name.
		/// </summary>
		private string m_country = "";
		public string Country
		{
			set { m_country = value; }
		}

		/// <summary>
		/// Right competitor's name, read only by PaintLiveStreamStrip.
		/// </summary>
		private string m_name2 = "";
		public string FencerName2
		{
			set { m_name2 = value; }
		}

		/// <summary>
		/// Right competitor's country, used only for the live-stream flag lookup.
		/// </summary>
		private string m_country2 = "";
		public string Country2
		{
			set { m_country2 = value; }
		}

		private string m_clock = "3:00";
		public string Clock
		{
			set { m_clock = value; }
		}

		/// <summary>
		/// Null means no machine state is known, and GetClockColor then keeps light sky blue.
		/// </summary>
		private CyranoMachineState? m_state;
		public CyranoMachineState? State
		{
			set { m_state = value; }
		}

		private string m_period = "1";
		public string Period
		{
			// A period of "0" is stored as an empty string, so nothing is drawn under the clock.
			// Any other value is kept as given.
			set { m_period = (value == "0") ? "" : value; }
		}

		/// <summary>
		/// Left score in live-stream mode. In the score modes the form stores whichever side the
		/// mode shows.
		/// </summary>
		private int m_score;
		public int Score
		{
			set { m_score = value; }
		}

		private int m_score2;
		public int Score2
		{
			set { m_score2 = value; }
		}

		/// <summary>
		/// Left priority in live-stream mode, or the shown side's priority in the priority modes.
		/// </summary>
		private bool m_bPriority;
		public bool Priority
		{
			set { m_bPriority = value; }
		}

		private bool m_bPriority2;
		public bool Priority2
		{
			set { m_bPriority2 = value; }
		}

		/// <summary>
		/// Light flags. PaintLight tests the white light before the colored one, while the name
		/// painters test the colored light first, so with both set the two kinds of view pick
		/// different colors.
		/// </summary>
		private bool m_red;
		public bool Red
		{
			set { m_red = value; }
		}

		private bool m_green;
		public bool Green
		{
			set { m_green = value; }
		}

		private bool m_whiteLeft;
		public bool WhiteLeft
		{
			set { m_whiteLeft = value; }
		}

		private bool m_whiteRight;
		public bool WhiteRight
		{
			set { m_whiteRight = value; }
		}

		/// <summary>
		/// Only zero versus nonzero matters for yellow. The red count is also drawn as a number.
		/// </summary>
		private int m_yellowCards;
		public int YellowCards
		{
			set { m_yellowCards = value; }
		}

		private int m_redCards;
		public int RedCards
		{
			set { m_redCards = value; }
		}

		private int m_yellowCards2;
		public int YellowCards2
		{
			set { m_yellowCards2 = value; }
		}

		private int m_redCards2;
		public int RedCards2
		{
			set { m_redCards2 = value; }
		}

		/// <summary>
		/// Count of P-cards. PaintLiveStreamStrip draws at most three P marks: the first yellow,
		/// the rest red.
		/// </summary>
		private int m_pCards;
		public int PCards
		{
			set { m_pCards = value; }
		}

		private int m_pCards2;
		public int PCards2
		{
			set { m_pCards2 = value; }
		}

		/// <summary>
		/// Rotates the whole drawing 180 degrees about the control's center.
		/// </summary>
		private bool m_bInvert;
		public bool Invert
		{
			set { m_bInvert = value; }
		}

		/// <summary>
		/// In live-stream mode, puts the right competitor on the left side and the left competitor
		/// on the right.
		/// </summary>
		private bool m_bMirror;
		public bool Mirror
		{
			set { m_bMirror = value; }
		}

		/// <summary>
		/// Replaces the black background fill with m_blue before the mode painter runs.
		/// </summary>
		private bool m_bBlueBG;
		public bool BlueBackground
		{
			set { m_bBlueBG = value; }
		}

		#endregion Properties

		#region Painting

		private void HorizStripControl_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			if (m_bInvert)
			{
				// Moves the origin to the center, rotates, then moves it back, so the rotation
				// turns about the center. For a 240x40 control, point (0,0) lands at (240,40).
				gfx.TranslateTransform(Width / 2f, Height / 2f);
				gfx.RotateTransform(180);
				gfx.TranslateTransform(-Width / 2f, -Height / 2f);
			}
			// The background is always filled first, so a mode with nothing active, such as unlit
			// lights, shows only the background.
			if (m_bBlueBG)
				gfx.FillRectangle(m_blue, ClientRectangle);
			else
				gfx.FillRectangle(m_background, ClientRectangle);

			// A mode value with no case here draws only the background.
			switch (m_mode)
			{
				case HorizMode.RedNameFront:
				case HorizMode.GreenNameFront:
				case HorizMode.RedNameBack:
				case HorizMode.GreenNameBack:
					PaintNameFlag(gfx);
					break;

				case HorizMode.RedNameFrontLight:
				case HorizMode.GreenNameFrontLight:
				case HorizMode.RedNameBackLight:
				case HorizMode.GreenNameBackLight:
					PaintNameLightFlag(gfx);
					break;

				case HorizMode.LeftScore:
				case HorizMode.RightScore:
					PaintScore(gfx);
					break;

				case HorizMode.LeftLights:
				case HorizMode.RightLights:
					PaintLight(gfx);
					break;

				case HorizMode.Clock:
					PaintClock(gfx);
					break;

				case HorizMode.LeftPriority:
				case HorizMode.RightPriority:
					PaintPriority(gfx);
					break;

				case HorizMode.LeftCards:
				case HorizMode.RightCards:
					PaintCards(gfx);
					break;

				// Fills blue whatever BlueBackground is set to.
				case HorizMode.Blue:
					gfx.FillRectangle(m_blue, ClientRectangle);
					break;

				case HorizMode.LiveStreamStrip:
					PaintLiveStreamStrip(gfx);
					break;
			}
		}

		/// <summary>
		/// m_background uses a stock brush. m_blue is created once per control and reused on every
		/// paint.
		/// </summary>
		private Brush m_background = Brushes.Black;
		private Brush m_blue = new SolidBrush(Color.FromArgb(0x33, 0x52, 0x94));

		/// <summary>
		/// Draw name and flag for the Left(red)/Right(green) competitor
		/// </summary>
		private void PaintNameFlag(Graphics gfx)
		{
			// The flag takes 46/240 of the width. For a 240 px control that is a 46 px flag and a
			// 194 px name area.
			float flagWidth = Width * 46f / 240f;
			RectangleF backRect;
			RectangleF flagRect;
			// Red front and green back modes put the flag at the left edge. The other two put it
			// at the right edge.
			if (m_mode == HorizMode.RedNameFront || m_mode == HorizMode.GreenNameBack)
			{
				flagRect = new RectangleF(0, 0, flagWidth, Height);
				backRect = new RectangleF(flagWidth, 0, Width - flagWidth, Height);
			}
			else
			{
				backRect = new RectangleF(0, 0, Width - flagWidth, Height);
				flagRect = new RectangleF(Width - flagWidth, 0, flagWidth, Height);
			}
			Brush back = (m_mode == HorizMode.RedNameFront || m_mode == HorizMode.RedNameBack)
				? Brushes.Red
				: Brushes.Green;
			gfx.FillRectangle(back, backRect);
			DrawStringScaled(gfx, m_name, backRect, Brushes.White);
			// DrawFlag skips drawing if the lookup returns null, leaving the flag area as
			// background.
			DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country), flagRect);
		}

		/// <summary>
		/// Draw name and flag for the Left(red)/Right(green) competitor (with lights)
		/// </summary>
		private void PaintNameLightFlag(Graphics gfx)
		{
			float flagWidth = Width * 46f / 240f;
			RectangleF backRect;
			RectangleF flagRect;
			if (m_mode == HorizMode.RedNameFrontLight || m_mode == HorizMode.GreenNameBackLight)
			{
				flagRect = new RectangleF(0, 0, flagWidth, Height);
				backRect = new RectangleF(flagWidth, 0, Width - flagWidth, Height);
			}
			else
			{
				backRect = new RectangleF(0, 0, Width - flagWidth, Height);
				flagRect = new RectangleF(Width - flagWidth, 0, flagWidth, Height);
			}
			Brush back;
			Brush text;
			// Lit colored light gives a colored background with white text. A white light gives a
			// white background with black text. Otherwise the background is black and the text
			// takes the competitor's color.
			if (m_mode == HorizMode.RedNameFrontLight || m_mode == HorizMode.RedNameBackLight)
			{
				if (m_red)
				{
					back = Brushes.Red;
					text = Brushes.White;
				}
				else if (m_whiteLeft)
				{
					back = Brushes.White;
					text = Brushes.Black;
				}
				else
				{
					back = Brushes.Black;
					text = Brushes.Red;
				}
			}
			else
			{
				if (m_green)
				{
					back = Brushes.Green;
					text = Brushes.White;
				}
				else if (m_whiteRight)
				{
					back = Brushes.White;
					text = Brushes.Black;
				}
				else
				{
					back = Brushes.Black;
					text = Brushes.Green;
				}
			}
			gfx.FillRectangle(back, backRect);
			DrawStringScaled(gfx, m_name, backRect, text);
			DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country), flagRect);
		}

		private void PaintScore(Graphics gfx)
		{
			// The left score is drawn in red text and the right score in green.
			Brush back = (m_mode == HorizMode.LeftScore) ? Brushes.Red : Brushes.Green;
			DrawStringScaled(gfx, m_score.ToString(), ClientRectangle, back);
		}

		private void PaintPriority(Graphics gfx)
		{
			// Draws a white P only when the stored flag is set. The form copies the side this mode
			// shows into m_bPriority.
			if (m_bPriority)
				DrawStringScaled(gfx, "P", ClientRectangle, Brushes.White);
		}

		/// <summary>
		/// Draw a yellow and/or red card occupying the whole left or right side
		/// </summary>
		/// <param name="gfx"></param>
		private void PaintCards(Graphics gfx)
		{
			// The yellow card fills the top half and the red card the bottom half. For a 40 px
			// height each band is 20 px, and the red band also shows the red count.
			float w = Width;
			float h = Height / 2f;
			if (m_yellowCards > 0)
				gfx.FillRectangle(Brushes.Yellow, 0, 0, w, h);
			if (m_redCards > 0)
			{
				gfx.FillRectangle(Brushes.Red, 0, h, w, h);
				DrawStringScaled(gfx, m_redCards.ToString(), new RectangleF(0, h, w, h), Brushes.Black);
			}
		}

		private void PaintClock(Graphics gfx)
		{
			DrawStringScaled(gfx, m_clock, ClientRectangle, GetClockColor());
		}

		private void PaintLight(Graphics gfx)
		{
			// Stays null when no light applies to this side, so nothing is drawn over the
			// background.
			Brush b = null;
			if (m_whiteLeft && m_mode == HorizMode.LeftLights)
				b = Brushes.White;
			else if (m_whiteRight && m_mode == HorizMode.RightLights)
				b = Brushes.White;
			else if (m_red && m_mode == HorizMode.LeftLights)
				b = Brushes.Red;
			else if (m_green && m_mode == HorizMode.RightLights)
				b = Brushes.Green;
			if (b != null)
				gfx.FillRectangle(b, ClientRectangle);
		}

		/// <summary>
		/// Draw a strip with:
		/// left flag, name and score on left
		/// right flag, name and score on right
		/// clock and period in center
		/// </summary>
		private void PaintLiveStreamStrip(Graphics gfx)
		{
			// Widths are fractions of a 320-unit layout. At Width 640 they come to flag 56, name
			// 162.5, score 35, card square 12.5, clock 55 and period 30.
			float flagWidth = Width * 28f / 320f;
			float nameWidth = Width * 81.25f / 320f;
			float scoreWidth = Width * 17.5f / 320f;
			float squareWidth = Width * 6.25f / 320f;
			float clockWidth = Width * 27.5f / 320f;
			float perWidth = Width * 15f / 320f;
			float pcardWidth = Width * 6.25f / 320f;
			float pcard2Width = Width * 6.25f / 320f;

			// The left side runs flag, a 2 px gap, name, score, card square, then the P column,
			// each starting at the previous Right.
			RectangleF flagRect = new RectangleF(0, 0, flagWidth, Height);
			RectangleF nameRect = new RectangleF(flagWidth + 2, 0, nameWidth, Height);
			RectangleF scoreRect = new RectangleF(nameRect.Right, 0, scoreWidth, Height);
			// The top is placed so that two stacked squares, yellow then red, are centered
			// vertically.
			RectangleF cardSquareRect = new RectangleF(scoreRect.Right, (Height - 2 * squareWidth) / 2, squareWidth, squareWidth);
			// The priority P sits at the top of the column. The P-card marks sit below it side by
			// side.
			RectangleF priRect = new RectangleF(cardSquareRect.Right, 0, pcardWidth, pcardWidth);
			RectangleF pRect = new RectangleF(cardSquareRect.Right, priRect.Height, pcard2Width, pcard2Width);
			RectangleF p2Rect = new RectangleF(cardSquareRect.Right + pcard2Width, priRect.Height, pcard2Width, pcard2Width);
			RectangleF clockRect;
			RectangleF perRect;

			// Mirror mode draws the right competitor on the left half and the left competitor on
			// the right half.
			if (m_bMirror)
			{
				Brush nameBack = Brushes.Green;
				// The name area is filled only when a light is on. Otherwise the name is drawn in
				// the competitor's color over the background.
				if (m_green)
				{
					gfx.FillRectangle(Brushes.Green, nameRect);
					nameBack = Brushes.White;
				}
				else if (m_whiteRight)
				{
					gfx.FillRectangle(Brushes.White, nameRect);
					nameBack = Brushes.Black;
				}
				DrawStringScaled(gfx, m_name2, nameRect, nameBack);
				DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country2), flagRect);
				DrawStringScaled(gfx, m_score2.ToString(), scoreRect, Brushes.White);
				if (m_yellowCards2 > 0)
					gfx.FillRectangle(Brushes.Yellow, cardSquareRect);
				if (m_redCards2 > 0)
				{
					// Moves the square down by its own height into the red slot, so a red card
					// without a yellow one leaves the upper slot empty.
					cardSquareRect.Offset(0f, cardSquareRect.Height);
					gfx.FillRectangle(Brushes.Red, cardSquareRect);
					DrawStringScaled(gfx, m_redCards2.ToString(), cardSquareRect, Brushes.Black);
				}
				if (m_bPriority2)
				{
					DrawStringScaled(gfx, "P", priRect, Brushes.White);
				}
				// One P-card draws a yellow P. Two add a red P. Three or more add a third P one
				// more width toward the center.
				if (m_pCards2 > 0)
				{
					DrawStringScaled(gfx, "P", pRect, Brushes.Yellow);
					if (m_pCards2 > 1)
					{
						DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						if (m_pCards2 > 2)
						{
							p2Rect.Offset(p2Rect.Width, 0f);
							DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						}
					}
				}

				// The clock is centered in the top 60% of the height, and the period in the
				// remaining 40% beneath it.
				clockRect = new RectangleF(Width / 2f - clockWidth / 2, 0, clockWidth, Height * 0.6f);
				DrawStringScaled(gfx, m_clock, clockRect, GetClockColor());
				perRect = new RectangleF(Width / 2f - perWidth / 2, clockRect.Height, perWidth, Height * 0.4f);
				DrawStringScaled(gfx, m_period, perRect, Brushes.White);

				// The right side repeats the layout from the right edge inward: flag, gap, name,
				// score, square, then the P column to the left of the square.
				flagRect = new RectangleF(Width - flagWidth, 0, flagWidth, Height);
				nameRect = new RectangleF(flagRect.Left - nameWidth - 2, 0, nameWidth, Height);
				scoreRect = new RectangleF(nameRect.Left - scoreWidth, 0, scoreWidth, Height);
				cardSquareRect = new RectangleF(scoreRect.Left - squareWidth, (Height - 2 * squareWidth) / 2, squareWidth, squareWidth);
				priRect = new RectangleF(cardSquareRect.Left - pcardWidth, 0, pcardWidth, pcardWidth);
				pRect = new RectangleF(cardSquareRect.Left - pcardWidth, priRect.Height, pcard2Width, pcard2Width);
				// On this side the second P mark sits to the left of the first.
				p2Rect = new RectangleF(cardSquareRect.Left - pcardWidth - pcard2Width, priRect.Height, pcard2Width, pcard2Width);
				Brush nameBack2 = Brushes.Red;
				if (m_red)
				{
					gfx.FillRectangle(Brushes.Red, nameRect);
					nameBack2 = Brushes.White;
				}
				else if (m_whiteLeft)
				{
					gfx.FillRectangle(Brushes.White, nameRect);
					nameBack2 = Brushes.Black;
				}
				DrawStringScaled(gfx, m_name, nameRect, nameBack2);
				DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country), flagRect);
				DrawStringScaled(gfx, m_score.ToString(), scoreRect, Brushes.White);
				if (m_yellowCards > 0)
					gfx.FillRectangle(Brushes.Yellow, cardSquareRect);
				if (m_redCards > 0)
				{
					cardSquareRect.Offset(0f, cardSquareRect.Height);
					gfx.FillRectangle(Brushes.Red, cardSquareRect);
					DrawStringScaled(gfx, m_redCards.ToString(), cardSquareRect, Brushes.Black);
				}
				if (m_bPriority)
				{
					DrawStringScaled(gfx, "P", priRect, Brushes.White);
				}
				if (m_pCards > 0)
				{
					DrawStringScaled(gfx, "P", pRect, Brushes.Yellow);
					if (m_pCards > 1)
					{
						DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						if (m_pCards > 2)
						{
							p2Rect.Offset(-p2Rect.Width, 0f);
							DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						}
					}
				}
			}
			else
			{
				// Unmirrored: the left competitor is on the left half, drawn with the same rules
				// as the mirrored branch.
				Brush nameBack = Brushes.Red;
				if (m_red)
				{
					gfx.FillRectangle(Brushes.Red, nameRect);
					nameBack = Brushes.White;
				}
				else if (m_whiteLeft)
				{
					gfx.FillRectangle(Brushes.White, nameRect);
					nameBack = Brushes.Black;
				}
				DrawStringScaled(gfx, m_name, nameRect, nameBack);
				DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country), flagRect);
				DrawStringScaled(gfx, m_score.ToString(), scoreRect, Brushes.White);
				if (m_yellowCards > 0)
					gfx.FillRectangle(Brushes.Yellow, cardSquareRect);
				if (m_redCards > 0)
				{
					cardSquareRect.Offset(0f, cardSquareRect.Height);
					gfx.FillRectangle(Brushes.Red, cardSquareRect);
					DrawStringScaled(gfx, m_redCards.ToString(), cardSquareRect, Brushes.Black);
				}
				if (m_bPriority)
				{
					DrawStringScaled(gfx, "P", priRect, Brushes.White);
				}
				if (m_pCards > 0)
				{
					DrawStringScaled(gfx, "P", pRect, Brushes.Yellow);
					if (m_pCards > 1)
					{
						DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						if (m_pCards > 2)
						{
							p2Rect.Offset(p2Rect.Width, 0f);
							DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						}
					}
				}

				// Clock and period are drawn between the two sides, in the same centered slots as
				// the mirrored layout.
				clockRect = new RectangleF(Width / 2f - clockWidth / 2, 0, clockWidth, Height * 0.6f);
				DrawStringScaled(gfx, m_clock, clockRect, GetClockColor());
				perRect = new RectangleF(Width / 2f - perWidth / 2, clockRect.Height, perWidth, Height * 0.4f);
				DrawStringScaled(gfx, m_period, perRect, Brushes.White);

				// Rebuilds the rectangles from the right edge inward for the right competitor.
				flagRect = new RectangleF(Width - flagWidth, 0, flagWidth, Height);
				nameRect = new RectangleF(flagRect.Left - nameWidth - 2, 0, nameWidth, Height);
				scoreRect = new RectangleF(nameRect.Left - scoreWidth, 0, scoreWidth, Height);
				cardSquareRect = new RectangleF(scoreRect.Left - squareWidth, (Height - 2 * squareWidth) / 2, squareWidth, squareWidth);
				priRect = new RectangleF(cardSquareRect.Left - pcardWidth, 0, pcardWidth, pcardWidth);
				pRect = new RectangleF(cardSquareRect.Left - pcardWidth, priRect.Height, pcard2Width, pcard2Width);
				p2Rect = new RectangleF(cardSquareRect.Left - pcardWidth - pcard2Width, priRect.Height, pcard2Width, pcard2Width);
				Brush nameBack2 = Brushes.Green;
				if (m_green)
				{
					gfx.FillRectangle(Brushes.Green, nameRect);
					nameBack2 = Brushes.White;
				}
				else if (m_whiteRight)
				{
					gfx.FillRectangle(Brushes.White, nameRect);
					nameBack2 = Brushes.Black;
				}
				DrawStringScaled(gfx, m_name2, nameRect, nameBack2);
				DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country2), flagRect);
				DrawStringScaled(gfx, m_score2.ToString(), scoreRect, Brushes.White);
				if (m_yellowCards2 > 0)
					gfx.FillRectangle(Brushes.Yellow, cardSquareRect);
				if (m_redCards2 > 0)
				{
					cardSquareRect.Offset(0f, cardSquareRect.Height);
					gfx.FillRectangle(Brushes.Red, cardSquareRect);
					DrawStringScaled(gfx, m_redCards2.ToString(), cardSquareRect, Brushes.Black);
				}
				if (m_bPriority2)
				{
					DrawStringScaled(gfx, "P", priRect, Brushes.White);
				}
				if (m_pCards2 > 0)
				{
					DrawStringScaled(gfx, "P", pRect, Brushes.Yellow);
					if (m_pCards2 > 1)
					{
						DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						if (m_pCards2 > 2)
						{
							p2Rect.Offset(-p2Rect.Width, 0f);
							DrawStringScaled(gfx, "P", p2Rect, Brushes.Red);
						}
					}
				}
			}
		}

		#endregion Painting


		/// <summary>
		/// Color for the current machine state
		/// </summary>
		/// <returns></returns>
		private Brush GetClockColor()
		{
			// Null, and any state other than the three tested below, keeps light sky blue.
			Brush b = Brushes.LightSkyBlue;
			if (m_state != null)
			{
				if (m_state == CyranoMachineState.Stopped)
					b = Brushes.White;
				else if (m_state == CyranoMachineState.Warning)
					b = Brushes.Yellow;
				else if (m_state == CyranoMachineState.Expired)
					b = Brushes.LightCoral;
			}
			return b;
		}
		/// <summary>
		/// Draw the flag image, scaled to fit in the specified rectangle
		/// </summary>
		private void DrawFlag(Graphics gfx, Image img, RectangleF destRect)
		{
			// No image means the flag area is left as already painted.
			if (img == null)
				return;

			// Scales by the smaller ratio to keep the aspect, then centers the image. A 60x40
			// image in a 46x40 rectangle gets ratio 0.767, size 46x30 and a 5 px top offset.
			float wRatio = destRect.Width / img.Width;
			float hRatio = destRect.Height / img.Height;
			float ratio = wRatio < hRatio ? wRatio : hRatio;
			int w = (int)(img.Width * ratio);
			int h = (int)(img.Height * ratio);
			int x = (int)(destRect.X + (destRect.Width - w) / 2);
			int y = (int)(destRect.Y + (destRect.Height - h) / 2);

			gfx.DrawImage(img, x, y, w, h);
		}

		/// <summary>
		/// Draw a string at 75% of the specified rectangle's height, shrink until it fits
		/// </summary>
		private void DrawStringScaled(Graphics gfx, string str, RectangleF rect, Brush color)
		{
			// Starts at 75% of the rectangle's height and lowers the size by one until the
			// measured width fits or the size reaches 4. A 40 px-high rectangle starts at size 30.
			Font f = FTFonts.GetSansSerifFont((int)(rect.Height * 3f / 4f), true);
			int sz = (int)(rect.Height * 0.75f);
			while (sz > 4)
			{
				if (gfx.MeasureString(str, f).Width < rect.Width)
					break;
				sz--;
				f = FTFonts.GetSansSerifFont(sz, true);
			}
			// The text is drawn at the last size tried even if it still overflows, centered both
			// ways in the rectangle.
			gfx.DrawString(str, f, color, rect, FTStringAlign.CenterXY);
		}
	}
}
