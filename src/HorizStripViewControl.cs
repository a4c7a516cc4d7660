using System.Drawing;
using System.Windows.Forms;

namespace StripView
{
	/// <summary>
	/// User control that paints the horizontal strip views
	/// </summary>
	public partial class HorizStripViewControl : UserControl
	{
		#region Data Members

		// Displayed strings
		private string m_name = "";
		private string m_country = "";
		private string m_name2 = "";
		private string m_country2 = "";
		private string m_clock = "3:00";

		// Displayed numbers
		private int m_score = 0;
		private int m_score2 = 0;

		// Displayed lights
		private bool m_green = false;
		private bool m_red = false;
		private bool m_whiteLeft = false;
		private bool m_whiteRight = false;
		private bool m_bInvert = false;
		private bool m_bPriority = false;
		private bool m_bPriority2 = false;

		// Displayed cards
		private int m_yellowCards = 0;
		private int m_redCards = 0;
		private int m_yellowCards2 = 0;
		private int m_redCards2 = 0;

		// Displayed background color
		private bool m_bBlueBG = false;

		private Brush m_background = new SolidBrush(Color.FromArgb(24, 24, 24));
		private Brush m_blue = new SolidBrush(Color.FromArgb(51, 82, 148));

		private HorizMode m_mode;

		#endregion

		#region Constructor

		// Constructor
		public HorizStripViewControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Getter and setter for right/left-hand strip setting
		/// </summary>
		public HorizMode Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		/// <summary>
		/// Setter for 180 rotation
		/// </summary>
		public bool Invert
		{
			set { m_bInvert = value; }
		}

		/// <summary>
		/// Setter for left fencer name
		/// </summary>
		public string FencerName
		{
			set { m_name = value; }
		}

		/// <summary>
		/// Setter for left country name
		/// </summary>
		public string Country
		{
			set { m_country = value; }
		}

		/// <summary>
		/// Setter for right fencer name
		/// </summary>
		public string FencerName2
		{
			set { m_name2 = value; }
		}

		/// <summary>
		/// Setter for right country name
		/// </summary>
		public string Country2
		{
			set { m_country2 = value; }
		}

		/// <summary>
		/// Setter for clock string
		/// </summary>
		public string Clock
		{
			set { m_clock = value; }
		}

		/// <summary>
		/// Setter for left score
		/// </summary>
		public int Score
		{
			set { m_score = value; }
		}

		/// <summary>
		/// Setter for right score
		/// </summary>
		public int Score2
		{
			set { m_score2 = value; }
		}

		/// <summary>
		/// Setter for left priority
		/// </summary>
		public bool Priority
		{
			set { m_bPriority = value; }
		}

		/// <summary>
		/// Setter for right priority
		/// </summary>
		public bool Priority2
		{
			set { m_bPriority2 = value; }
		}

		/// <summary>
		/// Setter for red light
		/// </summary>
		public bool Red
		{
			set { m_red = value; }
		}

		/// <summary>
		/// Setter for green light
		/// </summary>
		public bool Green
		{
			set { m_green = value; }
		}

		/// <summary>
		/// Setter for left white light
		/// </summary>
		public bool WhiteLeft
		{
			set { m_whiteLeft = value; }
		}

		/// <summary>
		/// Setter for right white light
		/// </summary>
		public bool WhiteRight
		{
			set { m_whiteRight = value; }
		}

		/// <summary>
		/// Setter for left yellow card number
		/// </summary>
		public int YellowCards
		{
			set { m_yellowCards = value; }
		}

		/// <summary>
		/// Setter for left red card number
		/// </summary>
		public int RedCards
		{
			set { m_redCards = value; }
		}

		/// <summary>
		/// Setter for right yellow card number
		/// </summary>
		public int YellowCards2
		{
			set { m_yellowCards2 = value; }
		}

		/// <summary>
		/// Setter for right red card number
		/// </summary>
		public int RedCards2
		{
			set { m_redCards2 = value; }
		}

		/// <summary>
		/// Setter for blue background
		/// </summary>
		public bool BlueBackground
		{
			set { m_bBlueBG = value; }
		}

		#endregion

		/// <summary>
		/// Painting order matters here: the optional 180° turn is applied first so that the
		/// background and the mode's content are both drawn turned. The background is filled on
		/// every repaint before the mode-specific content. A mode not listed in the switch shows
		/// only the background.
		/// </summary>
		private void HorizStripControl_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (m_bInvert)
			{
				// Turns the picture about the control's centre rather than its origin, so it stays
				// inside the client area. For a 200x50 control the pivot is (100, 25). Without the
				// two translations the turned drawing would land off the control.
				g.TranslateTransform(Width / 2.0f, Height / 2.0f);
				g.RotateTransform(180);
				g.TranslateTransform(-Width / 2.0f, -Height / 2.0f);
			}

			if (m_bBlueBG)
				g.FillRectangle(m_blue, ClientRectangle);
			else
				g.FillRectangle(m_background, ClientRectangle);

			switch (m_mode)
			{
				case HorizMode.RedNameFront:
				case HorizMode.GreenNameFront:
				case HorizMode.RedNameBack:
				case HorizMode.GreenNameBack:
					PaintNameFlag(g);
					break;

				case HorizMode.LeftScore:
				case HorizMode.RightScore:
					PaintScore(g);
					break;

				case HorizMode.LeftLights:
				case HorizMode.RightLights:
					PaintLight(g);
					break;

				case HorizMode.Clock:
					PaintClock(g);
					break;

				case HorizMode.LeftPriority:
				case HorizMode.RightPriority:
					PaintPriority(g);
					break;

				case HorizMode.LeftCards:
				case HorizMode.RightCards:
					PaintCards(g);
					break;

				case HorizMode.Blue:
					g.FillRectangle(m_blue, ClientRectangle);
					break;

				case HorizMode.LiveStreamStrip:
					PaintLiveStreamStrip(g);
					break;
			}
		}

		/// <summary>
		/// The flag box takes 0.19166666 of the width, for example 46 px of a 240 px control.
		/// RedFront and GreenBack put the flag on the left and the name on the right; the other two
		/// modes mirror that.
		/// </summary>
		private void PaintNameFlag(Graphics gfx)
		{
			// NameFlag layout
			float flagWidth = Width * 0.19166666f;

			RectangleF destRect, flagRect;
			if (m_mode == HorizMode.RedNameFront || m_mode == HorizMode.GreenNameBack)
			{
				flagRect = new RectangleF(0.0f, 0.0f, flagWidth, Height);
				destRect = new RectangleF(flagWidth, 0.0f, Width - flagWidth, Height);
			}
			else
			{
				destRect = new RectangleF(0.0f, 0.0f, Width - flagWidth, Height);
				flagRect = new RectangleF(Width - flagWidth, 0.0f, flagWidth, Height);
			}

			// Paint the info
			Brush bkBrush;
			// The name box is red for both red modes and green for all the others.
			if (m_mode == HorizMode.RedNameFront || m_mode == HorizMode.RedNameBack)
				bkBrush = Brushes.Red;
			else
				bkBrush = Brushes.Green;
			gfx.FillRectangle(bkBrush, destRect);
			DrawStringScaled(gfx, m_name, destRect, Brushes.White);
			DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country), flagRect);
        }

		private void PaintScore(Graphics gfx)
		{
			Brush bkBrush;
			// Only LeftScore is drawn in red; every other mode reaching here, in practice
			// RightScore, is drawn in green.
			if (m_mode == HorizMode.LeftScore)
				bkBrush = Brushes.Red;
			else
				bkBrush = Brushes.Green;

			DrawStringScaled(gfx, m_score.ToString(), ClientRectangle, bkBrush);
		}

		private void PaintPriority(Graphics gfx)
		{
			// Only m_bPriority is read. The form sets it from the left or the right priority
			// according to the mode.
			if (m_bPriority)
				DrawStringScaled(gfx, "P", ClientRectangle, Brushes.White);
		}

		private void PaintCards(Graphics gfx)
		{
			float w = Width;
			float h = Height / 2.0f;

			// The top half shows whether any yellow card exists but never its count. The bottom
			// half shows the red card count.
			if (m_yellowCards > 0)
				gfx.FillRectangle(Brushes.Yellow, 0.0f, 0.0f, w, h);

			if (m_redCards > 0)
			{
				gfx.FillRectangle(Brushes.Red, 0.0f, h, w, h);
				DrawStringScaled(gfx, m_redCards.ToString(), new RectangleF(0.0f, h, w, h), Brushes.Black);
			}
		}

		private void PaintClock(Graphics gfx)
		{
			DrawStringScaled(gfx, m_clock, ClientRectangle, Brushes.White);
		}

		private void PaintLight(Graphics gfx)
		{
			Brush bkBrush = null;
			// On each side, a white light takes precedence over the coloured light. When no light
			// applies nothing is painted, so the background shows through.
			if (m_whiteLeft && m_mode == HorizMode.LeftLights)
				bkBrush = Brushes.White;
			else if (m_whiteRight && m_mode == HorizMode.RightLights)
				bkBrush = Brushes.White;
			else if (m_red && m_mode == HorizMode.LeftLights)
				bkBrush = Brushes.Red;
			else if (m_green && m_mode == HorizMode.RightLights)
				bkBrush = Brushes.Green;

			if (bkBrush != null)
				gfx.FillRectangle(bkBrush, ClientRectangle);
		}

		private void PaintLiveStreamStrip(Graphics gfx)
		{
			// Every width is a fraction of the control width in 1024ths. At 1024 px these give:
			// flag 92, name 260, score 56, card box 20, clock 88, priority box 20.
			float flagWidth = Width * 0.08984375f;
			float nameWidth = Width * 0.25390625f;
			float scoreWidth = Width * 0.0546875f;
			float cardBoxSize = Width * 0.01953125f;
			float clockWidth = Width * 0.0859375f;
			float priorityBoxSize = Width * 0.01953125f;

			RectangleF flagRect = new RectangleF(0.0f, 0.0f, flagWidth, Height);
			RectangleF nameRect = new RectangleF(flagWidth, 0.0f, nameWidth, Height);
			RectangleF scoreRect = new RectangleF(nameRect.Right, 0.0f, scoreWidth, Height);
			// Two card boxes are centred vertically as a stack. Yellow sits in the top box; red is
			// shifted down one box height.
			RectangleF cardRect = new RectangleF(scoreRect.Right, (Height - (2 * cardBoxSize)) / 2.0f, cardBoxSize, cardBoxSize);
			RectangleF priorityRect = new RectangleF(cardRect.Right, 0.0f, priorityBoxSize, priorityBoxSize);

			// The name text is red by default. It is white on a red fill when the red light is on,
			// and black on a white fill when the left white light is on. Red wins over white.
			Brush boxBrush = Brushes.Red;
			if (m_red)
			{
				gfx.FillRectangle(Brushes.Red, nameRect);
				boxBrush = Brushes.White;
			}
			else if (m_whiteLeft)
			{
				gfx.FillRectangle(Brushes.White, nameRect);
				boxBrush = Brushes.Black;
			}

			// Paint the info
			DrawStringScaled(gfx, m_name, nameRect, boxBrush);
			DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country), flagRect);
			DrawStringScaled(gfx, m_score.ToString(), scoreRect, Brushes.White);
			if (m_yellowCards > 0)
				gfx.FillRectangle(Brushes.Yellow, cardRect);
			if (m_redCards > 0)
			{
				cardRect.Offset(0, cardRect.Height);
				gfx.FillRectangle(Brushes.Red, cardRect);
				DrawStringScaled(gfx, m_redCards.ToString(), cardRect, Brushes.Black);
			}
			if (m_bPriority)
			{
				DrawStringScaled(gfx, "P", priorityRect, Brushes.White);
			}

			// Draw the times
			RectangleF clockRect = new RectangleF((Bounds.Width / 2.0f) - (clockWidth / 2.0f), 0.0f, clockWidth, Height);
			DrawStringScaled(gfx, m_clock, clockRect, Brushes.Yellow);

			// Second fencer
			flagRect = new RectangleF(this.Bounds.Width - flagWidth, 0, flagWidth, Height);
			nameRect = new RectangleF(flagRect.Left - nameWidth, 0, nameWidth, Height);
			scoreRect = new RectangleF(nameRect.Left - scoreWidth, 0, scoreWidth, Height);
			cardRect = new RectangleF(scoreRect.Left - cardBoxSize, (Height - (2 * cardBoxSize)) / 2.0f, cardBoxSize, cardBoxSize);
			priorityRect = new RectangleF(cardRect.Left - priorityBoxSize, 0.0f, priorityBoxSize, priorityBoxSize);
			boxBrush = Brushes.Green;
			if (m_green)
			{
				gfx.FillRectangle(Brushes.Green, nameRect);
				boxBrush = Brushes.White;
			}
			else if (m_whiteRight)
			{
				gfx.FillRectangle(Brushes.White, nameRect);
				boxBrush = Brushes.Black;
			}

			// Paint the info
			DrawStringScaled(gfx, m_name2, nameRect, boxBrush);
			DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_country2), flagRect);
			DrawStringScaled(gfx, m_score2.ToString(), scoreRect, Brushes.White);
			if (m_yellowCards2 > 0)
				gfx.FillRectangle(Brushes.Yellow, cardRect);
			if (m_redCards2 > 0)
			{
				cardRect.Offset(0, cardRect.Height);
				gfx.FillRectangle(Brushes.Red, cardRect);
				DrawStringScaled(gfx, m_redCards2.ToString(), cardRect, Brushes.Black);
			}
			if (m_bPriority2)
			{
				DrawStringScaled(gfx, "P", priorityRect, Brushes.White);
			}
		}

		/// <summary>
		/// Draws a bitmap scaled to fit a specified rectangle, centered in the middle of
		/// the rectangle
		/// </summary>
		/// <param name="gfx">The graphics context to draw in</param>
		/// <param name="img">The image to draw</param>
		/// <param name="destRect">The rectangle to draw into</param>
		private void DrawFlag(Graphics gfx, Image img, RectangleF destRect)
		{
			// A missing flag draws nothing and leaves the box empty.
			if (img == null) return;

			// Find the smaller scale factor
			float wScale = destRect.Width / img.Width;
			float hScale = destRect.Height / img.Height;
			// The smaller factor keeps the aspect ratio. A 60x40 flag in a 46x50 box gives
			// s≈0.767, a 46x30 image drawn 10 px down from the top.
			float s = (wScale < hScale ? wScale : hScale);

			// Find the scaled flag rectangle size
			int wDsp = (int)(img.Width * s);
			int hDsp = (int)(img.Height * s);

			int x = (int)(destRect.X + (destRect.Width - wDsp) / 2.0f);
			int y = (int)(destRect.Y + (destRect.Height - hDsp) / 2.0f);

			gfx.DrawImage(img, x, y, wDsp, hDsp);
		}

		/// <summary>
		/// Render a string with a certain color, scaled to fit a specified rectangle,
		/// centered in the middle of the rectangle
		/// </summary>
		/// <param name="gfx">The graphics context to draw in</param>
		/// <param name="str">The string to draw</param>
		/// <param name="rect">The rectangle to draw into</param>
		/// <param name="color">The color to draw with</param>
		private void DrawStringScaled(Graphics gfx, string str, RectangleF rect, Brush color)
		{
			// Starts at three quarters of the box height and shrinks one step at a time until the
			// text is narrower than the box. It stops at size 4 even if still too wide. Only the
			// width is tested: for example a 40 px high box starts at 30.
			Font font = FTFonts.GetSansSerifFont((int)(rect.Height * 3 / 4), true);

			// Find the largest the font can be without overflowing
			int nSize = (int) (rect.Height * 0.75f);
			while (nSize > 4)
			{
				SizeF size = gfx.MeasureString(str, font);
				if (size.Width < rect.Width) break;
				nSize--;
				font = FTFonts.GetSansSerifFont(nSize, true);
			}

			// Do the rendering
			gfx.DrawString(str, font, color, rect,
				FTStringAlign.CenterXY);
		}
	}
}
