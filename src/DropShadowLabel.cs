using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace StripView
{
    /// <summary>
    /// This class overrides the default Label class and draws a drop shadow behind the text.
    /// The class provides a property (ShadowColor) that sets the shadow color.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    class DropShadowLabel : Label
    {
        Color m_shadowColor;
        /// <summary>
        /// Font fitted to the current text, built on first paint and kept until Text or Font changes.
        /// </summary>
        Font m_drawFont;

        /// <summary>
        /// Constructor - inherits behavior from Label class.
        /// </summary>
        public DropShadowLabel()
        {
            m_shadowColor = Color.Black;
        }

        [Category("Appearance"), Description("Gets or sets the color of the shadow"), DefaultValue(typeof(Color), "0x000000")]
        public Color ShadowColor
        {
            get
            {
                return m_shadowColor;
            }
            set
            {
                m_shadowColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Need to override the Text property because this class draws the text on the OnPaint event.
        /// If either the Font or Text property changes, then the code that resizes the Font
        /// if necessary will come into play when the OnPaint is called, not when the Text property is 
        /// changed.  Also, the original Font is restored when the Text property goes away.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Drop the fitted font so the next paint measures the new text from the full Font
                // size again.
                if(m_drawFont != null)
                {
                    m_drawFont.Dispose();
                    m_drawFont = null;
                }
                base.Text = value;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // A new Font is fitted again on the next paint, as a new Text is.
            if(m_drawFont != null)
            {
                m_drawFont.Dispose();
                m_drawFont = null;
            }
            base.OnFontChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && m_drawFont != null)
            {
                m_drawFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the draw method that fills the given space with a shadow text glyph
        /// followed by the text glyph in the correct font.  If the input string cannot
        /// be drawn entirely inside the control, its point size is reduced
        /// until it will, down to size one.  The reduced font remains permanently until a new
        /// string is set in the text property or a new Font is set.
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_drawFont == null)
            {
                float size = Font.Size;
                Font f = new Font(Font.FontFamily, size, Font.Style, Font.Unit);
                SizeF measuredSize = e.Graphics.MeasureString(this.Text, f);
                // Only width is checked, shrinking one unit at a time. Text too wide even at one
                // unit is drawn at that size.
                while (measuredSize.Width > this.Width && size > 1)
                {
                    f.Dispose();
                    --size;
                    f = new Font(Font.FontFamily, size, Font.Style, Font.Unit);
                    measuredSize = e.Graphics.MeasureString(this.Text, f);
                }
                m_drawFont = f;
            }

            using(StringFormat sf = new StringFormat())
            {
                int nTextAlign = (int)Math.Log((int)TextAlign, 2);
                sf.LineAlignment = (StringAlignment)(nTextAlign / 4);  //TextAlign : 0bPPPPPPAAA
                sf.Alignment = (StringAlignment)(nTextAlign % 4);

                //draw the drop shadow with a 75% transparent SolidBrush in the shadow color
                using(Brush transBrush = new SolidBrush(Color.FromArgb(64, m_shadowColor)))
                {
                    RectangleF transRect = ClientRectangle;
                    // Shift the shadow 4 pixels right and down from the text.
                    transRect.Offset(4, 4);  //give a 4 pixel shadow border
                    e.Graphics.DrawString(Text, m_drawFont, transBrush, transRect, sf);
                }

                //draw the given text with a normal SolidBrush and the font set above
                using(Brush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(Text, m_drawFont, brush, ClientRectangle, sf);
                }
            }
        } // OnPaint
    } // DropShadowLabel

}
