/*
 * Draws a fencing strip scoreboard (names, flags, photos, clock, period, state message, scores,
 * cards, priority and scoring lights) by scaling a fixed 1280 by 720 layout to the control's
 * current size. The public setters store a value and, only when it differs, call RedrawNow, which
 * repaints at once on the UI thread and marshals there with Invoke when called from another
 * thread. Setters that change which elements exist or where they sit also rerun ComputePositions
 * first. ComputePositions builds a rectangle for each element key for the active side mode and
 * swaps in the finished map. The paint handler reads that map, rebuilding it when the size has
 * changed, and draws through the image-fitting helpers and DrawStringScaled. Paint assumes the map
 * holds every key it reads in the current mode, so the layout methods and the paint branches must
 * change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using log4net;

using FencingTime;
using FencingTime.Cyrano;

namespace StripView
{

  /// <summary>User control for displaying the strip layout</summary>
  internal class StripViewControl : UserControl
  {
    /// <summary>Positions of all the UI elements that can be displayed</summary>
    private enum DisplayElements
    {
      /// <summary>
      /// Keys into m_positions, each naming one rectangle of the layout. Left and Right members are
      /// physical screen sides; the swap flag decides which fencer's data is drawn into them.
      /// </summary>
      Banner,
      FTLogo,
      BannerText,
      UserLogo,
      Time,
      Period,
      State,
      LeftName,
      LeftFlag,
      LeftPhoto,
      LeftColor,
      LeftWhite,
      LeftScore,
      LeftYellowCard,
      LeftRedCard,
      LeftPriority,
      LeftPCard,
      RightName,
      RightFlag,
      RightPhoto,
      RightColor,
      RightWhite,
      RightScore,
      RightYellowCard,
      RightRedCard,
      RightPriority,
      RightPCard
    }

    /// <summary>
    /// One logger for all instances, used when an image file fails to load.
    /// </summary>
    private static readonly ILog s_log = LogManager.GetLogger(typeof(StripViewControl));

    /// <summary>
    /// Display switches and banner state. The banner, side mode and show flags have setters that
    /// rerun ComputePositions before the redraw.
    /// </summary>
    private bool m_bShowBanner = true;
    private string m_bannerText = "Piste Scoreboard StripView";
    private SideMode m_sideMode = SideMode.Both;
    /// <summary>
    /// Path of the user logo and the loaded image. The image is null when no path is set or the
    /// load failed.
    /// </summary>
    private string m_userLogoFile = "";
    private Image m_userLogo = null;
    /// <summary>
    /// Null means no machine state is known, which leaves the clock in its default colour.
    /// </summary>
    private CyranoMachineState? m_state = null;
    private string m_stateMsg = "";


    /// <summary>
    /// Clock text is shown exactly as given; the control never parses or counts it.
    /// </summary>
    private string m_time = "3:00";
    private bool m_bShowTime = true;
    private bool m_bShowScores = true;
    /// <summary>
    /// Empty means no period is shown; the Period setter stores "0" as this empty value.
    /// </summary>
    private string m_period = "";

    /// <summary>
    /// Per-fencer data, always stored by fencer (left or right) rather than by screen side; paint
    /// maps them to screen rectangles after applying the swap flag.
    /// </summary>
    private string m_leftName = "";
    private string m_rightName = "";
    private string m_leftCountry = "";
    private string m_rightCountry = "";
    private string m_leftPhotoFile = "";
    private string m_rightPhotoFile = "";
    private Image m_leftPhoto = null;
    private Image m_rightPhoto = null;
    /// <summary>
    /// Scoring light flags. In the two-sided layout they fill separate light boxes; in a one-sided
    /// layout they colour the name band instead.
    /// </summary>
    private bool m_bLeftColor = false;
    private bool m_bLeftWhite = false;
    private bool m_bRightColor = false;
    private bool m_bRightWhite = false;
    /// <summary>
    /// Card counts. A yellow card only fills its box, so every count above zero looks the same,
    /// while a red card also prints its count.
    /// </summary>
    private int m_leftYellowCard = 0;
    private int m_rightYellowCard = 0;
    private int m_leftRedCard = 0;
    private int m_rightRedCard = 0;
    private int m_scoreLeft = 0;
    private int m_scoreRight = 0;
    private bool m_bPriorityLeft = false;
    private bool m_bPriorityRight = false;
    private bool m_bSwapSides = false;

    /// <summary>
    /// Passivity card counts: 1 shows a yellow P, 2 a red P, 3 a red P2, and 4 or more a P drawn as
    /// a white outline.
    /// </summary>
    private int m_pCardsLeft = 0;
    private int m_pCardsRight = 0;

    /// <summary>
    /// These two brushes are created by the control, so Dispose releases them; the stock brushes
    /// used in painting are shared and left alone.
    /// </summary>
    private Brush m_bannerColor = new SolidBrush(Color.FromArgb(75, 108, 158));
    private Brush m_background = new SolidBrush(Color.FromArgb(24, 24, 24));

    /// <summary>
    /// Size the current m_positions was built for. Starting at 0 by 0 forces a layout on the first
    /// paint.
    /// </summary>
    private Size m_curSize = new Size(0, 0);
    /// <summary>
    /// Rectangle per element at the current size. ComputePositions replaces the whole map rather
    /// than editing it, and paint reads it with the indexer, so a key absent for the active mode
    /// would throw.
    /// </summary>
    private Dictionary<DisplayElements, RectangleF> m_positions = new Dictionary<DisplayElements, RectangleF>();
    /// <summary>
    /// When set, paint rotates the whole drawing 180 degrees about the centre; the layout itself
    /// stays the same.
    /// </summary>
    private bool m_bInvert = false;

    /// <summary>
    /// When false, no scoring light is drawn in either layout. In the two-sided layout it also
    /// helps choose between the normal and the large-score arrangement.
    /// </summary>
    private bool m_bShowLights = true;


    /// <summary>
    /// Disposed in Dispose when present.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>Main UI constructor</summary>
    public StripViewControl()
    {
      // Sets the painting options and hooks the paint and resize handlers. No layout exists until
      // the first paint or a layout setter runs.
      InitializeComponent();
    }

    #region Properties

    /// <summary>Get/set the side display mode</summary>
    public SideMode SideMode
    {
      set
      {
        if (value != m_sideMode)
        {
          // Each mode fills a different set of keys in m_positions, so the layout must be rebuilt
          // before the redraw reads it.
          m_sideMode = value;
          ComputePositions(Width, Height);
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether the strip view is "inverted"</summary>
    public bool Invert
    {
      set
      {
        if (value != m_bInvert)
        {
          // Rotation is applied only while painting, so no new layout is needed.
          m_bInvert = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether the left and right sides should be swapped</summary>
    public bool SwapSides
    {
      set
      {
        if (value != m_bSwapSides)
        {
          // Swapping only changes which rectangles each fencer's data goes into, so the existing
          // layout still serves.
          m_bSwapSides = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether to show the banner with logo and title</summary>
    public bool ShowBanner
    {
      get { return m_bShowBanner; }
      set
      {
        if (value != m_bShowBanner)
        {
          // Name bands start below the banner or at the very top depending on this flag, and the
          // flags follow the names, so positions are rebuilt.
          m_bShowBanner = value;
          ComputePositions(Width, Height);
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether to show the time</summary>
    public bool ShowTime
    {
      get { return m_bShowTime; }
      set
      {
        if (value != m_bShowTime)
        {
          // Hiding both the clock and the lights switches the two-sided layout to its large-score
          // arrangement, so positions are rebuilt.
          m_bShowTime = value;
          ComputePositions(Width, Height);
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether to show the scores</summary>
    public bool ShowScores
    {
      get { return m_bShowScores; }
      set
      {
        if (value != m_bShowScores)
        {
          m_bShowScores = value;
          ComputePositions(Width, Height);
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether to show the electric lights</summary>
    public bool ShowLights
    {
      get { return m_bShowLights; }
      set
      {
        if (value != m_bShowLights)
        {
          // Like ShowTime, this flag takes part in choosing the two-sided score arrangement.
          m_bShowLights = value;
          ComputePositions(Width, Height);
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the main UI form for handling mouse clicks</summary>
    public MainForm MainForm { get; set; }

    /// <summary>Set the user logo file</summary>
    public string UserLogoFile
    {
      set
      {
        if (value != m_userLogoFile)
        {
          // The stored path is cleared and the old image disposed first, so a blank path ends with
          // no logo. The path is stored just before the load, so after a failed load the field
          // still holds it with a null image, and setting the same path again is skipped by the
          // change check.
          m_userLogoFile = "";
          if (m_userLogo != null)
          {
            m_userLogo.Dispose();
            m_userLogo = null;
          }
          if (!String.IsNullOrEmpty(value))
          {
            try
            {
              m_userLogoFile = value;
              m_userLogo = Image.FromFile(value);
            }
            catch (Exception ex)
            {
              // The error is logged and swallowed, so a bad file only leaves the logo area empty.
              s_log.Error("Unable to load user logo " + value, ex);
            }
          }
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the current state message</summary>
    public string StateMessage
    {
      get
      {
        return m_stateMsg;
      }
      set
      {
        if (value != m_stateMsg)
        {
          // Drawn in yellow in the State band, and only in the two-sided layout.
          m_stateMsg = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the Cyrano machine state</summary>
    public CyranoMachineState? State
    {
      get
      {
        return m_state;
      }
      set
      {
        // Nullable comparison: null to null counts as no change, while null to any value, or a
        // value to null, triggers a redraw.
        if (value != m_state)
        {
          m_state = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the banner text</summary>
    public string BannerText
    {
      set
      {
        if (value != m_bannerText)
        {
          // Drawn centred in white, in the font DrawStringScaled reserves for the BannerText
          // element.
          m_bannerText = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the time to display</summary>
    public string Time
    {
      get
      {
        return m_time;
      }
      set
      {
        if (value != m_time)
        {
          // A new clock string rebuilds the layout before redrawing.
          m_time = value;
          ComputePositions(Width, Height);
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the period to display</summary>
    public string Period
    {
      set
      {
        // "0" is displayed as no period, and the change check uses the mapped value: going from
        // "0" to "" stores the same empty string, so nothing is redrawn.
        string per = value == "0" ? "" : value;
        if (per != m_period)
        {
          m_period = per;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the left fencer name</summary>
    public string LeftName
    {
      set
      {
        if (value != m_leftName)
        {
          // Drawn left-aligned in the left name band, or right-aligned in the right band when
          // sides are swapped.
          m_leftName = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the right fencer name</summary>
    public string RightName
    {
      set
      {
        if (value != m_rightName)
        {
          m_rightName = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get whether fencer names are being displayed</summary>
    public bool HasNames
    {
      get
      {
        // True when at least one name has a visible character; a name made only of spaces counts
        // as absent.
        return !String.IsNullOrWhiteSpace(m_leftName) || !String.IsNullOrWhiteSpace(m_rightName);
      }
    }

    /// <summary>Get/set the left country code</summary>
    public string LeftCountry
    {
      set
      {
        if (value != m_leftCountry)
        {
          // The code is resolved to a flag image at paint time; when the lookup gives no image,
          // the flag area stays empty.
          m_leftCountry = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the right country code</summary>
    public string RightCountry
    {
      set
      {
        if (value != m_rightCountry)
        {
          m_rightCountry = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the left fencer photo</summary>
    public string LeftPhotoFile
    {
      set
      {
        if (value != m_leftPhotoFile)
        {
          // Same load rule as the user logo: clear the path, dispose the old image, then load,
          // logging any failure and leaving no photo.
          m_leftPhotoFile = "";
          if (m_leftPhoto != null)
          {
            m_leftPhoto.Dispose();
            m_leftPhoto = null;
          }
          if (!String.IsNullOrEmpty(value))
          {
            try
            {
              m_leftPhotoFile = value;
              m_leftPhoto = Image.FromFile(value);
            }
            catch (Exception ex)
            {
              s_log.Error("Unable to load left fencer photo " + value, ex);
            }
          }
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the right fencer photo</summary>
    public string RightPhotoFile
    {
      set
      {
        if (value != m_rightPhotoFile)
        {
          // Mirrors the left photo setter for the right fencer.
          m_rightPhotoFile = "";
          if (m_rightPhoto != null)
          {
            m_rightPhoto.Dispose();
            m_rightPhoto = null;
          }
          if (!String.IsNullOrEmpty(value))
          {
            try
            {
              m_rightPhotoFile = value;
              m_rightPhoto = Image.FromFile(value);
            }
            catch (Exception ex)
            {
              s_log.Error("Unable to load right fencer photo " + value, ex);
            }
          }
          RedrawNow();
        }
      }
    }

    /// <summary>Set whether the left fencer's color is shown</summary>
    public bool LeftColor
    {
      set
      {
        if (value != m_bLeftColor)
        {
          // The left fencer's light is always red and the right fencer's green, whichever screen
          // side the data lands on.
          m_bLeftColor = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Set whether the right fencer's color is shown</summary>
    public bool RightColor
    {
      set
      {
        if (value != m_bRightColor)
        {
          m_bRightColor = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Set whether the left fencer's white is shown</summary>
    public bool LeftWhite
    {
      set
      {
        if (value != m_bLeftWhite)
        {
          m_bLeftWhite = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Set whether the right fencer's white is shown</summary>
    public bool RightWhite
    {
      set
      {
        if (value != m_bRightWhite)
        {
          m_bRightWhite = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Set the number of left fencer yellow cards</summary>
    public int LeftYellowCards
    {
      set
      {
        if (value != m_leftYellowCard)
        {
          // Any positive count fills the yellow card box; zero hides it.
          m_leftYellowCard = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Set the number of right fencer yellow cards</summary>
    public int RightYellowCards
    {
      set
      {
        if (value != m_rightYellowCard)
        {
          m_rightYellowCard = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Set the number of left fencer red cards</summary>
    public int LeftRedCards
    {
      set
      {
        if (value != m_leftRedCard)
        {
          // Any positive count fills the red card box and prints this number on it in black.
          m_leftRedCard = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Set the number of right fencer red cards</summary>
    public int RightRedCards
    {
      set
      {
        if (value != m_rightRedCard)
        {
          m_rightRedCard = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Set the number of left fencer passivity cards</summary>
    public int LeftPCards
    {
      set
      {
        if (value != m_pCardsLeft)
        {
          // Zero or a negative count draws nothing, since paint checks only for a count above
          // zero.
          m_pCardsLeft = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Set the number of right fencer passivity cards</summary>
    public int RightPCards
    {
      set
      {
        if (value != m_pCardsRight)
        {
          m_pCardsRight = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set the left fencer's score</summary>
    public int ScoreLeft
    {
      get { return m_scoreLeft; }
      set
      {
        if (value != m_scoreLeft)
        {
          // Drawn with ToString, so a negative value shows its minus sign and long numbers are
          // shrunk by DrawStringScaled to fit the score box.
          m_scoreLeft = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Get/set the right fencer's score</summary>
    public int ScoreRight
    {
      get { return m_scoreRight; }
      set
      {
        if (value != m_scoreRight)
        {
          m_scoreRight = value;
          RedrawNow();
        }
      }
    }

    /// <summary>Get/set whether the left fencer has priority</summary>
    public bool PriorityLeft
    {
      set
      {
        if (value != m_bPriorityLeft)
        {
          // The two priority flags are independent; if both are set, both labels are drawn.
          m_bPriorityLeft = value;
          RedrawNow();
        }
      }
    }
    /// <summary>Get/set whether the right fencer has priority</summary>
    public bool PriorityRight
    {
      set
      {
        if (value != m_bPriorityRight)
        {
          m_bPriorityRight = value;
          RedrawNow();
        }
      }
    }

    #endregion

    /// <summary>Called when the user clicks on the display</summary>
    /// <param name="e">Click event info</param>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      // Only a click inside the logo rectangle of the last computed layout does anything, and only
      // when a main form is attached.
      if (m_positions[DisplayElements.FTLogo].Contains(e.Location))
      {
        if (MainForm != null)
        {
          // Brings the main form forward and puts its top left 100 pixels in from the working area
          // of the screen this control is on.
          Screen scr = Screen.FromControl(this);
          MainForm.BringToFront();
          MainForm.Location = new Point(scr.WorkingArea.Left + 100, scr.WorkingArea.Top + 100);
        }
      }
    }

    /// <summary>Called when the display needs recalculation due to a resize</summary>
    /// <param name="sender">Not used</param>
    /// <param name="e">Not used</param>
    private void StripViewDisplay_Resize(object sender, EventArgs e)
    {
      // Only marks the control for repaint; the paint handler notices the new size and rebuilds
      // the layout there.
      Invalidate();
    }

    /// <summary>Called when the control needs redrawing</summary>
    /// <param name="sender">Not used</param>
    /// <param name="e">Graphics object used for painting</param>
    private void StripViewDisplay_Paint(object sender, PaintEventArgs e)
    {
      int w = Width;
      int h = Height;

      Graphics gfx = e.Graphics;

      // The layout is rebuilt lazily here; resizing from 1280x720 to 1920x1080 causes one
      // ComputePositions call with both scales at 1.5, then later paints reuse it.
      if (w != m_curSize.Width || h != m_curSize.Height)
      {
        ComputePositions(w, h);
        m_curSize = new Size(w, h);
      }

      if (m_bInvert)
      {
        // Translate to the centre, rotate, translate back: a point (x, y) ends up drawn at (Width
        // - x, Height - y), so the unchanged layout appears upside down.
        gfx.TranslateTransform(this.Width / 2f, this.Height / 2f);
        gfx.RotateTransform(180);
        gfx.TranslateTransform(-this.Width / 2f, -this.Height / 2f);
      }
      // Clears the whole control, including the strip the banner uses when it is hidden.
      gfx.FillRectangle(m_background, ClientRectangle);

      if (m_bShowBanner)
      {
        gfx.FillRectangle(m_bannerColor, m_positions[DisplayElements.Banner]);
        DrawLogo(gfx);
        DrawStringScaled(gfx, m_bannerText, DisplayElements.BannerText, Brushes.White, false, m_positions[DisplayElements.BannerText], FTStringAlign.CenterXY);
        DrawUserLogo(gfx);
      }

      // The state message, clock and period sit in the centre column, which only the two-sided
      // layout defines, so all three are drawn only there.
      if (m_sideMode == SideMode.Both)
      {
        DrawStringScaled(gfx, m_stateMsg, DisplayElements.State, Brushes.Yellow, false, m_positions[DisplayElements.State], FTStringAlign.CenterXY);
      }

      if (m_bShowTime && m_sideMode == SideMode.Both)
      {
        Brush timeColor = Brushes.LightSkyBlue;
        // The clock is white for Stopped, yellow for Warning and light coral for Expired.
        // Any other state, or no state, leaves it light sky blue.
        if (m_state.HasValue)
        {
          if (m_state.Value == CyranoMachineState.Stopped)
          {
            timeColor = Brushes.White;
          }
          else if (m_state.Value == CyranoMachineState.Warning)
          {
            timeColor = Brushes.Yellow;
          }
          else if (m_state.Value == CyranoMachineState.Expired)
          {
            timeColor = Brushes.LightCoral;
          }
        }
        DrawStringScaled(gfx, m_time, DisplayElements.Time, timeColor, false, m_positions[DisplayElements.Time], FTStringAlign.CenterXY);
      }

      if (m_sideMode == SideMode.Both)
      {
        DrawStringScaled(gfx, m_period, DisplayElements.Period, Brushes.White, false, m_positions[DisplayElements.Period], FTStringAlign.CenterXY);
      }


      // With sides swapped the left fencer's data goes into the right-hand rectangles and its
      // alignment flips, so each name stays pushed to its outer screen edge.
      DisplayElements leftElement = m_bSwapSides ? DisplayElements.RightName : DisplayElements.LeftName;
      // In a one-sided layout with lights shown, a light fills the whole name band and the text
      // colour changes to stay readable: red band with white text, or white band with black text.
      // Colour wins over white when both are set.
      Brush color = Brushes.Red;
      if (m_sideMode != SideMode.Both && m_bShowLights)
      {
        if (m_bLeftColor)
        {
          gfx.FillRectangle(color, m_positions[leftElement]);
          color = Brushes.White;
        }
        else if (m_bLeftWhite)
        {
          gfx.FillRectangle(Brushes.White, m_positions[leftElement]);
          color = Brushes.Black;
        }
      }
      DrawStringScaled(gfx, m_leftName, leftElement, color, false, m_positions[leftElement], m_bSwapSides ? FTStringAlign.RightCenterY : FTStringAlign.LeftCenterY);

      DisplayElements rightElement = m_bSwapSides ? DisplayElements.LeftName : DisplayElements.RightName;
      // The right fencer follows the same rule with green in place of red.
      color = Brushes.Green;
      if (m_sideMode != SideMode.Both && m_bShowLights)
      {
        if (m_bRightColor)
        {
          gfx.FillRectangle(color, m_positions[rightElement]);
          color = Brushes.White;
        }
        else if (m_bRightWhite)
        {
          gfx.FillRectangle(Brushes.White, m_positions[rightElement]);
          color = Brushes.Black;
        }
      }
      DrawStringScaled(gfx, m_rightName, rightElement, color, false, m_positions[rightElement], m_bSwapSides ? FTStringAlign.LeftCenterY : FTStringAlign.RightCenterY);

      // The flag in the right-hand rectangle is right-aligned and the one in the left-hand
      // rectangle left-aligned, after the swap is applied, so flags sit against the outer screen
      // edges.
      DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_leftCountry), m_positions[m_bSwapSides ? DisplayElements.RightFlag : DisplayElements.LeftFlag], m_bSwapSides);
      DrawFlag(gfx, FTFlags.Flags.GetLargeFlag(m_rightCountry), m_positions[m_bSwapSides ? DisplayElements.LeftFlag : DisplayElements.RightFlag], !m_bSwapSides);

      // Photos and the separate light boxes are drawn only in the two-sided layout, and the light
      // boxes only while the lights are shown.
      if (m_sideMode == SideMode.Both)
      {
        // Photos use the same outer-edge alignment as the flags.
        DrawPhoto(gfx, m_leftPhoto, m_positions[m_bSwapSides ? DisplayElements.RightPhoto : DisplayElements.LeftPhoto], m_bSwapSides);
        DrawPhoto(gfx, m_rightPhoto, m_positions[m_bSwapSides ? DisplayElements.LeftPhoto : DisplayElements.RightPhoto], !m_bSwapSides);
        if (m_bLeftColor && m_bShowLights)
        {
          gfx.FillRectangle(Brushes.Red, m_positions[m_bSwapSides ? DisplayElements.RightColor : DisplayElements.LeftColor]);
        }
        if (m_bRightColor && m_bShowLights)
        {
          gfx.FillRectangle(Brushes.Green, m_positions[m_bSwapSides ? DisplayElements.LeftColor : DisplayElements.RightColor]);
        }
        if (m_bLeftWhite && m_bShowLights)
        {
          gfx.FillRectangle(Brushes.White, m_positions[m_bSwapSides ? DisplayElements.RightWhite : DisplayElements.LeftWhite]);
        }
        if (m_bRightWhite && m_bShowLights)
        {
          gfx.FillRectangle(Brushes.White, m_positions[m_bSwapSides ? DisplayElements.LeftWhite : DisplayElements.RightWhite]);
        }
      }

      if (m_pCardsLeft > 0)
      {
        // Count 1 gives a yellow P, 2 a red P, 3 a red P2, and 4 or more a P again; the white box
        // outline is drawn for every positive count.
        string pText = m_pCardsLeft == 3 ? "P2" : "P";
        Brush pColor = m_pCardsLeft == 1 ? Brushes.Yellow : Brushes.Red;
        DisplayElements pCardElement = m_bSwapSides ? DisplayElements.RightPCard : DisplayElements.LeftPCard;
        gfx.DrawRectangle(Pens.White, m_positions[pCardElement].X, m_positions[pCardElement].Y, m_positions[pCardElement].Width, m_positions[pCardElement].Height);
        // Above three the text is drawn as a white outline, and DrawStringScaled ignores the brush
        // in that case.
        if (m_pCardsLeft > 3)
        {
          DrawStringScaled(gfx, pText, pCardElement, pColor, true, m_positions[pCardElement], FTStringAlign.CenterXY);
        }
        else
        {
          DrawStringScaled(gfx, pText, pCardElement, pColor, false, m_positions[pCardElement], FTStringAlign.CenterXY);
        }
      }

      // Same passivity rules for the right fencer, with the screen sides exchanged when swapped.
      if (m_pCardsRight > 0)
      {
        string pText = m_pCardsRight == 3 ? "P2" : "P";
        Brush pColor = m_pCardsRight == 1 ? Brushes.Yellow : Brushes.Red;
        DisplayElements pCardElement = m_bSwapSides ? DisplayElements.LeftPCard : DisplayElements.RightPCard;
        gfx.DrawRectangle(Pens.White, m_positions[pCardElement].X, m_positions[pCardElement].Y, m_positions[pCardElement].Width, m_positions[pCardElement].Height);
        if (m_pCardsRight > 3)
        {
          DrawStringScaled(gfx, pText, pCardElement, pColor, true, m_positions[pCardElement], FTStringAlign.CenterXY);
        }
        else
        {
          DrawStringScaled(gfx, pText, pCardElement, pColor, false, m_positions[pCardElement], FTStringAlign.CenterXY);
        }
      }

      // Drawing order decides what ends up on top, and cards come after the names, flags and
      // lights.
      if (m_leftYellowCard > 0)
      {
        gfx.FillRectangle(Brushes.Yellow, m_positions[m_bSwapSides ? DisplayElements.RightYellowCard : DisplayElements.LeftYellowCard]);
      }
      if (m_leftRedCard > 0)
      {
        DisplayElements cardElement = m_bSwapSides ? DisplayElements.RightRedCard : DisplayElements.LeftRedCard;
        gfx.FillRectangle(Brushes.Red, m_positions[cardElement]);
        // The count is printed centred in black over the red fill.
        DrawStringScaled(gfx, m_leftRedCard.ToString(), cardElement, Brushes.Black, false, m_positions[cardElement], FTStringAlign.CenterXY);
      }
      if (m_rightYellowCard > 0)
      {
        gfx.FillRectangle(Brushes.Yellow, m_positions[m_bSwapSides ? DisplayElements.LeftYellowCard : DisplayElements.RightYellowCard]);
      }
      if (m_rightRedCard > 0)
      {
        DisplayElements cardElement = m_bSwapSides ? DisplayElements.LeftRedCard : DisplayElements.RightRedCard;
        gfx.FillRectangle(Brushes.Red, m_positions[cardElement]);
        DrawStringScaled(gfx, m_rightRedCard.ToString(), cardElement, Brushes.Black, false, m_positions[cardElement], FTStringAlign.CenterXY);
      }

      // Score boxes get a white outline only in the two-sided layout with the clock or lights
      // visible. The large-score arrangement, used when both are hidden, and the one-sided layouts
      // show bare numbers.
      if (m_bShowScores)
      {
        DisplayElements leftScoreElement = m_bSwapSides ? DisplayElements.RightScore : DisplayElements.LeftScore;
        if (m_sideMode == SideMode.Both)
        {
          if (m_bShowTime || m_bShowLights)
          {
            gfx.DrawRectangle(Pens.White, m_positions[leftScoreElement].X, m_positions[leftScoreElement].Y, m_positions[leftScoreElement].Width, m_positions[leftScoreElement].Height);
          }
        }
        DrawStringScaled(gfx, m_scoreLeft.ToString(), leftScoreElement, Brushes.White, false, m_positions[leftScoreElement], FTStringAlign.CenterXY);

        DisplayElements rightScoreElement = m_bSwapSides ? DisplayElements.LeftScore : DisplayElements.RightScore;
        if (m_sideMode == SideMode.Both)
        {
          if (m_bShowTime || m_bShowLights)
          {
            gfx.DrawRectangle(Pens.White, m_positions[rightScoreElement].X, m_positions[rightScoreElement].Y, m_positions[rightScoreElement].Width, m_positions[rightScoreElement].Height);
          }
        }
        DrawStringScaled(gfx, m_scoreRight.ToString(), rightScoreElement, Brushes.White, false, m_positions[rightScoreElement], FTStringAlign.CenterXY);
      }

      // Two-sided priority boxes are 72 units wide, so the short label is used; the one-sided
      // boxes are 140 wide and take the full word.
      string priText = m_sideMode == SideMode.Both ? "PRI" : "PRIORITY";
      if (m_bPriorityLeft)
      {
        DisplayElements pEle = m_bSwapSides ? DisplayElements.RightPriority : DisplayElements.LeftPriority;
        DrawStringScaled(gfx, priText, pEle, Brushes.White, false, m_positions[pEle], FTStringAlign.CenterXY);
      }
      if (m_bPriorityRight)
      {
        DisplayElements pEle = m_bSwapSides ? DisplayElements.LeftPriority : DisplayElements.RightPriority;
        DrawStringScaled(gfx, priText, pEle, Brushes.White, false, m_positions[pEle], FTStringAlign.CenterXY);
      }
    }

    /// <summary>Compute UI element positions</summary>
    /// <param name="w">New width</param>
    /// <param name="h">New height</param>
    private void ComputePositions(int w, int h)
    {
      // The layout is authored on a 1280 by 720 grid and each axis is scaled separately, so shapes
      // stretch with the control. At 1024x768, scaleX is 0.8 and scaleY about 1.067, so the banner
      // becomes 1024 wide and about 81 tall.
      float scaleX = w / 1280.0f;
      float scaleY = h / 720.0f;

      // The layout is built in a fresh map and assigned at the end, so m_positions keeps the
      // previous complete layout until the new one is finished.
      Dictionary<DisplayElements, RectangleF> newPositions = new Dictionary<DisplayElements, RectangleF>();

      // The banner rectangles are the same in every mode: the logo takes x 6 to 156, the text 170
      // to 1122, and the user logo 1130 to the right edge, all within the 76-unit banner.
      newPositions[DisplayElements.Banner] = new RectangleF(0.0f * scaleX, 0.0f * scaleY, 1280.0f * scaleX, 76.0f * scaleY);
      newPositions[DisplayElements.FTLogo] = new RectangleF(6.0f * scaleX, 0.0f * scaleY, 150.0f * scaleX, 50.0f * scaleY);
      newPositions[DisplayElements.BannerText] = new RectangleF(170.0f * scaleX, 6.0f * scaleY, 952.0f * scaleX, 62.0f * scaleY);
      newPositions[DisplayElements.UserLogo] = new RectangleF(1130.0f * scaleX, 2.0f * scaleY, 150.0f * scaleX, 70.0f * scaleY);

      // Any mode other than Left or Right, Both included, gets the two-sided layout.
      switch (m_sideMode)
      {
        case SideMode.Left:
          ComputePositionsSideLeft(newPositions, scaleX, scaleY);
          break;
        case SideMode.Right:
          ComputePositionsSideRight(newPositions, scaleX, scaleY);
          break;
        default:
          ComputePositionsBothSides(newPositions, scaleX, scaleY);
          break;
      }

      m_positions = newPositions;
    }

    /// <summary>Compute UI element positions for both sides</summary>
    /// <param name="newPositions">Dictionary that will hold new positions</param>
    /// <param name="scaleX">X scaling factor</param>
    /// <param name="scaleY">Y scaling factor</param>
    private void ComputePositionsBothSides(Dictionary<DisplayElements, RectangleF> newPositions, float scaleX, float scaleY)
    {
      // The clock and the state message share the centre column from x 324 to 968: the clock spans
      // y 206 to 414 and the state message 420 to 516.
      newPositions[DisplayElements.Time] = new RectangleF(324.0f * scaleX, 206.0f * scaleY, 644.0f * scaleX, 208.0f * scaleY);
      newPositions[DisplayElements.State] = new RectangleF(324.0f * scaleX, 420.0f * scaleY, 644.0f * scaleX, 96.0f * scaleY);

      // With the banner, the names start just below its 76-unit height; without it, they take the
      // top 164 units.
      if (m_bShowBanner)
      {
        newPositions[DisplayElements.LeftName] = new RectangleF(0.0f * scaleX, 78.0f * scaleY, 640.0f * scaleX, 124.0f * scaleY);
        newPositions[DisplayElements.RightName] = new RectangleF(640.0f * scaleX, 78.0f * scaleY, 640.0f * scaleX, 124.0f * scaleY);
      }
      else
      {
        newPositions[DisplayElements.LeftName] = new RectangleF(0.0f * scaleX, 0.0f * scaleY, 640.0f * scaleX, 164.0f * scaleY);
        newPositions[DisplayElements.RightName] = new RectangleF(640.0f * scaleX, 0.0f * scaleY, 640.0f * scaleX, 164.0f * scaleY);
      }

      float flagWidth = 300.0f * scaleX;
      float flagHeight = 150.0f * scaleY;
      // Flags sit 4 units below the names: at y 206 with the banner (78 + 124 + 4) and at 168
      // without. The right flag's x is 1280 minus its width, which is 980 at scale 1.
      newPositions[DisplayElements.LeftFlag] = new RectangleF(0.0f * scaleX, newPositions[DisplayElements.LeftName].Bottom + 4.0f * scaleY, flagWidth, flagHeight);
      newPositions[DisplayElements.RightFlag] = new RectangleF(1280.0f * scaleX - flagWidth, newPositions[DisplayElements.RightName].Bottom + 4.0f * scaleY, flagWidth, flagHeight);

      float photoWidth = 180.0f * scaleX;
      float photoHeight = 260.0f * scaleY;
      // Photos sit at y 360 against the outer edges, 180 wide and 260 tall.
      newPositions[DisplayElements.LeftPhoto] = new RectangleF(0.0f * scaleX, 360.0f * scaleY, photoWidth, photoHeight);
      newPositions[DisplayElements.RightPhoto] = new RectangleF(1280.0f * scaleX - photoWidth, 360.0f * scaleY, photoWidth, photoHeight);

      float lightWidth = 128.0f * scaleX;
      float lightHeight = 128.0f * scaleY;
      // The coloured lights are the outer boxes and the white ones the inner: left red at 280 with
      // white at 414, right white at 738 with green at 874, each 128 square at y 416.
      newPositions[DisplayElements.LeftColor] = new RectangleF(280.0f * scaleX, 416.0f * scaleY, lightWidth, lightHeight);
      newPositions[DisplayElements.LeftWhite] = new RectangleF(414.0f * scaleX, 416.0f * scaleY, lightWidth, lightHeight);
      newPositions[DisplayElements.RightColor] = new RectangleF(874.0f * scaleX, 416.0f * scaleY, lightWidth, lightHeight);
      newPositions[DisplayElements.RightWhite] = new RectangleF(738.0f * scaleX, 416.0f * scaleY, lightWidth, lightHeight);

      // Card and priority sizes are shared by both score arrangements below.
      float smCardWidth = 64.0f * scaleX;
      float smCardHeight = 64.0f * scaleY;
      float priorityWidth = 72.0f * scaleX;
      float priorityHeight = 98.0f * scaleY;

      // With neither clock nor lights, the centre is free: scores grow to 400 by 325, the cards
      // move out to the screen edges at x 10 and 1208, and the period moves up to y 250, where the
      // clock would be.
      if (!m_bShowTime && !m_bShowLights)
      {
        float scoreWidth = 400.0f * scaleX;
        float scoreHeight = 325.0f * scaleY;
        newPositions[DisplayElements.LeftScore] = new RectangleF(180.0f * scaleX, 375.0f * scaleY, scoreWidth, scoreHeight);
        newPositions[DisplayElements.RightScore] = new RectangleF(700.0f * scaleX, 375.0f * scaleY, scoreWidth, scoreHeight);

        newPositions[DisplayElements.LeftPCard] = new RectangleF(10.0f * scaleX, 514.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.LeftRedCard] = new RectangleF(10.0f * scaleX, 582.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.LeftYellowCard] = new RectangleF(10.0f * scaleX, 650.0f * scaleY, smCardWidth, smCardHeight);

        newPositions[DisplayElements.RightPCard] = new RectangleF(1208.0f * scaleX, 514.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.RightRedCard] = new RectangleF(1208.0f * scaleX, 582.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.RightYellowCard] = new RectangleF(1208.0f * scaleX, 650.0f * scaleY, smCardWidth, smCardHeight);

        newPositions[DisplayElements.LeftPriority] = new RectangleF(500.0f * scaleX, 632.0f * scaleY, priorityWidth, priorityHeight);
        newPositions[DisplayElements.RightPriority] = new RectangleF(710.0f * scaleX, 632.0f * scaleY, priorityWidth, priorityHeight);
        newPositions[DisplayElements.Period] = new RectangleF(550.0f * scaleX, 250.0f * scaleY, 182 * scaleX, 98.0f * scaleY);
      }
      else
      {
        // Otherwise the scores sit under the light boxes (lights end at y 544, scores start at
        // 552), the left score under the red light at x 280 and the right under the white light at
        // 738. The cards flank them at 210 and 1008, just clear of the score edges at 280 and
        // 1000.
        float scoreWidth = 262.0f * scaleX;
        float scoreHeight = 164.0f * scaleY;
        newPositions[DisplayElements.LeftScore] = new RectangleF(280.0f * scaleX, 552.0f * scaleY, scoreWidth, scoreHeight);
        newPositions[DisplayElements.RightScore] = new RectangleF(738.0f * scaleX, 552.0f * scaleY, scoreWidth, scoreHeight);

        newPositions[DisplayElements.LeftPCard] = new RectangleF(210.0f * scaleX, 514.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.LeftRedCard] = new RectangleF(210.0f * scaleX, 582.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.LeftYellowCard] = new RectangleF(210.0f * scaleX, 650.0f * scaleY, smCardWidth, smCardHeight);

        newPositions[DisplayElements.RightPCard] = new RectangleF(1008.0f * scaleX, 514.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.RightRedCard] = new RectangleF(1008.0f * scaleX, 582.0f * scaleY, smCardWidth, smCardHeight);
        newPositions[DisplayElements.RightYellowCard] = new RectangleF(1008.0f * scaleX, 650.0f * scaleY, smCardWidth, smCardHeight);

        newPositions[DisplayElements.LeftPriority] = new RectangleF(550.0f * scaleX, 632.0f * scaleY, priorityWidth, priorityHeight);
        newPositions[DisplayElements.RightPriority] = new RectangleF(660.0f * scaleX, 632.0f * scaleY, priorityWidth, priorityHeight);
        newPositions[DisplayElements.Period] = new RectangleF(550.0f * scaleX, 500.0f * scaleY, 182 * scaleX, 98.0f * scaleY);
      }
    }

    /// <summary>Compute UI element positions for the left side only</summary>
    /// <param name="newPositions">Dictionary that will hold new positions</param>
    /// <param name="scaleX">X scaling factor</param>
    /// <param name="scaleY">Y scaling factor</param>
    private void ComputePositionsSideLeft(Dictionary<DisplayElements, RectangleF> newPositions, float scaleX, float scaleY)
    {
      // The single name band spans the full width: from y 78 for 172 units below the banner, or
      // from the top for 214 units without it.
      if (m_bShowBanner)
      {
        newPositions[DisplayElements.LeftName] = new RectangleF(0.0f * scaleX, 78.0f * scaleY, 1280.0f * scaleX, 172.0f * scaleY);
      }
      else
      {
        newPositions[DisplayElements.LeftName] = new RectangleF(0.0f * scaleX, 0.0f * scaleY, 1280.0f * scaleX, 214.0f * scaleY);
      }

      // The large flag takes the left side from y 254, and the score starts at the horizontal
      // midpoint, x 640.
      float flagWidth = 600.0f * scaleX;
      float flagHeight = 300.0f * scaleY;
      newPositions[DisplayElements.LeftFlag] = new RectangleF(0.0f * scaleX, 254.0f * scaleY, flagWidth, flagHeight);

      float scoreWidth = 700.0f * scaleX;
      float scoreHeight = 450.0f * scaleY;
      newPositions[DisplayElements.LeftScore] = new RectangleF(640.0f * scaleX, 250.0f * scaleY, scoreWidth, scoreHeight);

      // The cards and the priority box run in one row at y 600 in the order passivity, yellow,
      // red, priority, with 10-unit gaps: x 10, 120, 230 and 340.
      float smCardWidth = 100.0f * scaleX;
      float smCardHeight = 100.0f * scaleY;
      newPositions[DisplayElements.LeftPCard] = new RectangleF(10.0f * scaleX, 600.0f * scaleY, smCardWidth, smCardHeight);
      newPositions[DisplayElements.LeftYellowCard] = new RectangleF(120.0f * scaleX, 600.0f * scaleY, smCardWidth, smCardHeight);
      newPositions[DisplayElements.LeftRedCard] = new RectangleF(230.0f * scaleX, 600.0f * scaleY, smCardWidth, smCardHeight);

      float priorityWidth = 140.0f * scaleX;
      float priorityHeight = 100.0f * scaleY;
      newPositions[DisplayElements.LeftPriority] = new RectangleF(340.0f * scaleX, 600.0f * scaleY, priorityWidth, priorityHeight);

      // Every right-side key gets an empty rectangle, so paint finds each key it reads regardless
      // of mode. Time, State, Period and the left photo and light keys are not set, because paint
      // reads them only in the two-sided layout.
      newPositions[DisplayElements.RightName] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightFlag] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightPhoto] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightColor] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightWhite] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightScore] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightPCard] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightYellowCard] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightRedCard] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.RightPriority] = new RectangleF(0, 0, 0, 0);
    }

    /// <summary>Compute UI element positions for the right side only</summary>
    /// <param name="newPositions">Dictionary that will hold new positions</param>
    /// <param name="scaleX">X scaling factor</param>
    /// <param name="scaleY">Y scaling factor</param>
    private void ComputePositionsSideRight(Dictionary<DisplayElements, RectangleF> newPositions, float scaleX, float scaleY)
    {
      if (m_bShowBanner)
      {
        // Mirror of the left-only layout for the right fencer, with the same band heights.
        newPositions[DisplayElements.RightName] = new RectangleF(0.0f * scaleX, 78.0f * scaleY, 1280.0f * scaleX, 172.0f * scaleY);
      }
      else
      {
        newPositions[DisplayElements.RightName] = new RectangleF(0.0f * scaleX, 0.0f * scaleY, 1280.0f * scaleX, 214.0f * scaleY);
      }

      float flagWidth = 600.0f * scaleX;
      float flagHeight = 300.0f * scaleY;
      // The flag is pushed to the right edge (x 680 at scale 1), and the score takes the left 700
      // units.
      newPositions[DisplayElements.RightFlag] = new RectangleF(1280.0f * scaleX - flagWidth, 254.0f * scaleY, flagWidth, flagHeight);

      float scoreWidth = 700.0f * scaleX;
      float scoreHeight = 450.0f * scaleY;
      newPositions[DisplayElements.RightScore] = new RectangleF(0.0f * scaleX, 250.0f * scaleY, scoreWidth, scoreHeight);

      float smCardWidth = 100.0f * scaleX;
      float smCardHeight = 100.0f * scaleY;
      // Positions are measured back from right edges, so the row runs leftward: passivity at 1170,
      // yellow at 1060, red at 950 and priority at 800, at scale 1.
      newPositions[DisplayElements.RightPCard] = new RectangleF(1270.0f * scaleX - smCardWidth, 600.0f * scaleY, smCardWidth, smCardHeight);
      newPositions[DisplayElements.RightYellowCard] = new RectangleF(1160.0f * scaleX - smCardWidth, 600.0f * scaleY, smCardWidth, smCardHeight);
      newPositions[DisplayElements.RightRedCard] = new RectangleF(1050.0f * scaleX - smCardWidth, 600.0f * scaleY, smCardWidth, smCardHeight);

      float priorityWidth = 140.0f * scaleX;
      float priorityHeight = 100.0f * scaleY;
      newPositions[DisplayElements.RightPriority] = new RectangleF(940.0f * scaleX - priorityWidth, 600.0f * scaleY, priorityWidth, priorityHeight);

      // Every left-side key gets an empty rectangle, mirroring the left-only layout.
      newPositions[DisplayElements.LeftName] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftFlag] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftPhoto] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftColor] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftWhite] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftScore] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftPCard] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftYellowCard] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftRedCard] = new RectangleF(0, 0, 0, 0);
      newPositions[DisplayElements.LeftPriority] = new RectangleF(0, 0, 0, 0);
    }

    /// <summary>Draw the product logo and URL</summary>
    /// <param name="gfx">Graphics context</param>
    private void DrawLogo(Graphics gfx)
    {
      // The logo is fitted to a nominal 150 by 50 shape using the smaller of the two scales, so it
      // keeps its proportions. In a 640x360 control the rectangle is 75 by 25, both scales are
      // 0.5, and the image is drawn 75 by 25.
      RectangleF logoRect = m_positions[DisplayElements.FTLogo];
      float scaleX = logoRect.Width / 150;
      float scaleY = logoRect.Height / 50;
      float scale = scaleX < scaleY ? scaleX : scaleY;
      int w = (int)(150 * scale);
      int h = (int)(50 * scale);
      int left = (int)logoRect.Left;
      // Centred vertically; at scale 1 the rectangle and the image are both 50 tall, so top equals
      // the rectangle's y.
      int top = (int)(logoRect.Y + (logoRect.Height - 50 * scale) / 2);
      gfx.DrawImage(Properties.Resources.ftlogo, left, top, w, h);
      // A text line goes 4 pixels below the image, in a font 12 times the scale and a box 18 times
      // the scale tall; at scale 1 it spans y 54 to 72, inside the banner.
      Font fontUrl = FTFonts.GetSansSerifFont((int)(12 * scale), true);
      RectangleF textRect = new RectangleF(left, top + h + 4, w, 18 * scale);
      gfx.DrawString("www.scoring-vendor.example", fontUrl, Brushes.White, textRect, FTStringAlign.CenterXY);
    }

    /// <summary>Draw The user organization logo</summary>
    /// <param name="gfx">Graphics context</param>
    private void DrawUserLogo(Graphics gfx)
    {
      // Nothing is drawn while no user logo is loaded.
      if (m_userLogo == null)
        return;
      RectangleF logoRect = m_positions[DisplayElements.UserLogo];
      // A proportional fit, right-aligned and centred vertically: a 300x100 logo in the 150x70
      // slot takes scale min(0.5, 0.7) = 0.5, is drawn 150x50, and gets top 2 + (70 - 50) / 2 =
      // 12.
      float scaleX = logoRect.Width / m_userLogo.Width;
      float scaleY = logoRect.Height / m_userLogo.Height;
      float scale = scaleX < scaleY ? scaleX : scaleY;
      int w = (int)(m_userLogo.Width * scale);
      int h = (int)(m_userLogo.Height * scale);
      int left = (int)(logoRect.Right - m_userLogo.Width * scale);
      int top = (int)(logoRect.Y + (logoRect.Height - m_userLogo.Height * scale) / 2);
      gfx.DrawImage(m_userLogo, left, top, w, h);
    }

    /// <summary>Draw a large flag</summary>
    /// <param name="gfx">Graphics context</param>
    /// <param name="img">Flag image</param>
    /// <param name="destRect">Destination rectangle</param>
    /// <param name="bRight">true to align right, false to align left</param>
    private void DrawFlag(Graphics gfx, Image img, RectangleF destRect, bool bRight)
    {
      // A missing flag image leaves its area empty.
      if (img == null)
        return;
      // Fits the image the same way as the user logo, centred vertically and pushed to the side
      // bRight picks. A 400x300 flag in a 300x150 box gets scale min(0.75, 0.5) = 0.5 and is drawn
      // 200x150.
      float scaleX = destRect.Width / img.Width;
      float scaleY = destRect.Height / img.Height;
      float scale = scaleX < scaleY ? scaleX : scaleY;
      int w = (int)(img.Width * scale);
      int h = (int)(img.Height * scale);
      int left = bRight ? (int)(destRect.Right - img.Width * scale) : (int)destRect.Left;
      int top = (int)(destRect.Y + (destRect.Height - img.Height * scale) / 2);
      gfx.DrawImage(img, left, top, w, h);
    }

    /// <summary>Draw a fencer photo</summary>
    /// <param name="gfx">Graphics context</param>
    /// <param name="img">Photo image</param>
    /// <param name="destRect">Destination rectangle</param>
    /// <param name="bRight">true to align right, false to align left</param>
    private void DrawPhoto(Graphics gfx, Image img, RectangleF destRect, bool bRight)
    {
      if (img == null)
        return;
      // Same fit as DrawFlag but top-aligned: a 360x400 photo in the 180x260 box gets scale
      // min(0.5, 0.65) = 0.5, is drawn 180x200, and leaves 60 units empty below it.
      float scaleX = destRect.Width / img.Width;
      float scaleY = destRect.Height / img.Height;
      float scale = scaleX < scaleY ? scaleX : scaleY;
      int w = (int)(img.Width * scale);
      int h = (int)(img.Height * scale);
      int left = bRight ? (int)(destRect.Right - img.Width * scale) : (int)destRect.Left;
      int top = (int)destRect.Y;
      gfx.DrawImage(img, left, top, w, h);
    }

    /// <summary>Draw a string scaled to fit its rectangle</summary>
    /// <param name="gfx">Graphics context</param>
    /// <param name="str">String to draw</param>
    /// <param name="element">Element to be drawn</param>
    /// <param name="color">Brush to be used</param>
    /// <param name="bOutline">Whether or not to draw in outline form</param>
    /// <param name="rect">Destination rectangle</param>
    /// <param name="fmt">String format</param>
    private void DrawStringScaled(Graphics gfx, string str, DisplayElements element, Brush color, bool bOutline, RectangleF rect, StringFormat fmt)
    {
      // This overload always passes bBold as false, so text drawn through it is never bold. The
      // two overloads take rect and the flags in a different order.
      DrawStringScaled(gfx, str, element, color, rect, false, bOutline, fmt);
    }

    /// <summary>Draw a string scaled to fit its rectangle</summary>
    /// <param name="gfx">Graphics context</param>
    /// <param name="str">String to draw</param>
    /// <param name="element">Element to be drawn</param>
    /// <param name="color">Brush to be used</param>
    /// <param name="rect">Destination rectangle</param>
    /// <param name="bBold">Make the text bold</param>
    /// <param name="bOutline">Whether or not to draw in outline form</param>
    /// <param name="fmt">String format</param>
    private void DrawStringScaled(Graphics gfx, string str, DisplayElements element, Brush color, RectangleF rect, bool bBold, bool bOutline, StringFormat fmt)
    {
      // The font starts at 75% of the element's layout height and drops one step at a time until
      // the measured width fits. A 124-unit name band starts at size 93. Height is never checked,
      // and the loop stops at size 4 even if the text still overflows.
      int fontSize = (int)(m_positions[element].Height * 0.75f);
      // Only the banner text uses the Copperplate getter; every other element uses the sans-serif
      // one.
      Font font = element == DisplayElements.BannerText ? FTFonts.GetCopperplateFont(fontSize, bBold) : FTFonts.GetSansSerifFont(fontSize, bBold);
      while (fontSize > 4)
      {
        SizeF sz = gfx.MeasureString(str, font);
        if (sz.Width < rect.Width)
          break;
        fontSize--;
        font = element == DisplayElements.BannerText ? FTFonts.GetCopperplateFont(fontSize, bBold) : FTFonts.GetSansSerifFont(fontSize, bBold);
      }

      // The outline branch traces the glyphs with a white pen at the fitted size, in style 0
      // (regular), and does not use the colour brush.
      if (bOutline)
      {
        using (GraphicsPath path = new GraphicsPath())
        {
          path.AddString(str, font.FontFamily, 0, font.Size, rect, fmt);
          gfx.DrawPath(Pens.White, path);
        }
      }
      else
      {
        gfx.DrawString(str, font, color, rect, fmt);
      }
    }

    /// <summary>Delegate for drawing UI in the UI thread</summary>
    private delegate void RefreshFunc();

    /// <summary>Redraw the display immediately</summary>
    private void RedrawNow()
    {
      // A setter called after disposal returns here instead of painting a disposed control.
      if (IsDisposed)
        return;
      // From another thread, Invoke runs Refresh on the UI thread and waits, so the caller returns
      // only after the repaint is done.
      if (InvokeRequired)
      {
        RefreshFunc refresher = new RefreshFunc(Refresh);
        Invoke(refresher);
      }
      else
      {
        // Refresh invalidates and paints right away, unlike Invalidate, so each changed value is
        // on screen before its setter returns.
        Refresh();
      }
    }

    /// <summary>Dispose the components owned by this class</summary>
    /// <param name="disposing">True if the components should be disposed</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The loaded images keep their files open until disposed.
      if (disposing)
      {
        m_userLogo?.Dispose();
        m_leftPhoto?.Dispose();
        m_rightPhoto?.Dispose();
        // Only these two brushes are owned here; the stock Brushes and Pens objects used in
        // painting are shared and must not be disposed.
        m_bannerColor.Dispose();
        m_background.Dispose();
      }
      // The base class is disposed last, after the control's own resources.
      base.Dispose(disposing);
    }

    /// <summary>Initialize the class components</summary>
    private void InitializeComponent()
    {
      SuspendLayout();

      AutoScaleMode = AutoScaleMode.None;
      BackColor = Color.FromArgb(24, 24, 24);
      DoubleBuffered = true;
      Name = "StripViewControl";
      Paint += new PaintEventHandler(StripViewDisplay_Paint);
      Resize += new EventHandler(StripViewDisplay_Resize);

      ResumeLayout(false);
    }
  }
}
