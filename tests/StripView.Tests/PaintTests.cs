/*
 * Renders controls by calling their paint handlers through reflection on an off-screen bitmap,
 * then inspects pixels. Paint builds a Graphics clipped to a rectangle and passes either the
 * PaintEventArgs alone or (sender, e), depending on the handler's signature. InkCenterX averages
 * the x of every non-background pixel to check that drawing is centred.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace StripView.Tests
{
    public class PaintTests
    {
        /// <summary>
        /// Runs the control's paint method on a bitmap of the control's size, clipped to clip
        /// (the whole client area when null), as a window that uncovers that part would.
        /// </summary>
        private static Bitmap Paint(Control control, string method, Rectangle? clip = null)
        {
            // Bitmap rejects a zero width, so the width is raised to at least 1; the zero-width
            // label test depends on this.
            var bitmap = new Bitmap(Math.Max(1, control.Width), control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Rectangle rect = clip ?? control.ClientRectangle;
                g.SetClip(rect);
                object[] args = { new PaintEventArgs(g, rect) };
                MethodInfo paint = control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
                // Two-parameter handlers are event handlers and get the control itself as sender.
                paint.Invoke(control, paint.GetParameters().Length == 2 ? new object[] { control, args[0] } : args);
            }
            return bitmap;
        }

        /// <summary>Mean x of the pixels that differ from the background colour.</summary>
        private static double InkCenterX(Bitmap bitmap, Color background)
        {
            var xs = (from x in Enumerable.Range(0, bitmap.Width)
                      from y in Enumerable.Range(0, bitmap.Height)
                      where bitmap.GetPixel(x, y).ToArgb() != background.ToArgb()
                      select x).ToList();
            // An empty list would make Average throw, so a blank drawing fails here with a clearer
            // message.
            Assert.NotEmpty(xs);
            return xs.Average();
        }

        [Fact]
        public void DropShadowLabelFitsNarrowLabelsKeepsFontStyleAndIgnoresTheClipForLayout()
        {
            using (var label = new DropShadowLabel { Text = "Touche left", Size = new Size(0, 30) })
            {
                // Width 0 only has to paint without throwing.
                Paint(label, "OnPaint").Dispose();
            }

            using (var label = new DropShadowLabel { Text = "Touche", Size = new Size(160, 40), ForeColor = Color.White })
            using (var bold = new DropShadowLabel { Text = "Touche", Size = new Size(160, 40), ForeColor = Color.White })
            {
                label.Font = new Font(FontFamily.GenericSansSerif, 16);
                bold.Font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold);
                var half = new Rectangle(80, 0, 80, 40);
                using (Bitmap whole = Paint(label, "OnPaint"))
                using (Bitmap part = Paint(label, "OnPaint", half))
                using (Bitmap boldWhole = Paint(bold, "OnPaint"))
                {
                    // Only the clipped right half is compared. Equal pixels there show the text
                    // was laid out for the whole label, not shrunk into the clip.
                    for (int x = half.Left; x < half.Right; x++)
                        for (int y = 0; y < half.Height; y++)
                            Assert.Equal(whole.GetPixel(x, y), part.GetPixel(x, y));
                    // Index i is read as x = i % 160 and y = i / 160. At least one differing pixel
                    // shows the bold style reaches the drawing.
                    Assert.Contains(Enumerable.Range(0, 160 * 40), i => whole.GetPixel(i % 160, i / 160) != boldWhole.GetPixel(i % 160, i / 160));
                }
            }
        }

        [Fact]
        public void HorizontalViewsDrawInTheirOwnAreaAwayFromTheParentsOrigin()
        {
            // The background colour the blue mode is expected to fill with.
            var blue = Color.FromArgb(51, 82, 148);
            // Placing both controls at 40,10 shows that their drawing uses their own coordinates,
            // with no parent offset.
            using (var horiz = new HorizStripViewControl { Location = new Point(40, 10), Size = new Size(100, 40), Mode = HorizMode.LeftLights, Red = true })
            using (var custom = new CustomStripViewControl { Location = new Point(40, 10), Size = new Size(100, 40), Mode = HorizMode.Clock, Clock = "1:23" })
            {
                using (Bitmap bitmap = Paint(horiz, "HorizStripControl_Paint"))
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());

                horiz.Mode = HorizMode.LeftScore;
                horiz.Score = 8;
                horiz.BlueBackground = true;
                using (Bitmap bitmap = Paint(horiz, "HorizStripControl_Paint"))
                {
                    Assert.Equal(blue.ToArgb(), bitmap.GetPixel(99, 39).ToArgb());
                    // The range 45 to 55 brackets 50, the middle of the 100-pixel width, so the
                    // score is centred in the control.
                    Assert.InRange(InkCenterX(bitmap, blue), 45, 55);
                }

                custom.BlueBackground = true;
                using (Bitmap bitmap = Paint(custom, "HorizStripControl_Paint"))
                {
                    Assert.Equal(blue.ToArgb(), bitmap.GetPixel(99, 39).ToArgb());
                    // The custom control in clock mode is held to the same fill and centring rule.
                    Assert.InRange(InkCenterX(bitmap, blue), 45, 55);
                }
            }
        }

        [Fact]
        public void ScoreboardHidesALitLightWhenLightsAreTurnedOff()
        {
            using (var form = new DisplayForm(null))
            {
                StripViewControl strip = form.Controls.OfType<StripViewControl>().Single();
                form.UpdateState(new IStateData[] { new LightState(true, false, false, false) }, false);
                // A point of the left colour light box, designed at 280,416 128x128 on 1280x720.
                int x = 300 * strip.Width / 1280, y = 530 * strip.Height / 720;
                using (Bitmap bitmap = Paint(strip, "StripViewDisplay_Paint"))
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(x, y).ToArgb());

                // Turning lights off must hide the light even though the state still has red lit.
                form.ShowLights = false;
                using (Bitmap bitmap = Paint(strip, "StripViewDisplay_Paint"))
                    Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
            }
        }
    }
}
