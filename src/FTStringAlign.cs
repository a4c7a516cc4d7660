/*
 * Builds a fixed set of shared StringFormat objects once, in the static constructor, for placing
 * text inside a layout rectangle. Each one sets the horizontal Alignment, the vertical
 * LineAlignment, or both.
 */
using System.Drawing;

namespace StripView
{
    // Normal orientation
    internal static class FTStringAlign
    {
        /// <summary>
        /// These are single shared instances, so changing a property on one changes it for every
        /// caller that draws with it.
        /// </summary>
        public static StringFormat CenterXY;
        public static StringFormat CenterX;
        public static StringFormat LeftCenterY;
        public static StringFormat RightCenterY;
        public static StringFormat Right;
        public static StringFormat Top;
        public static StringFormat Bottom;

        static FTStringAlign()
        {
            // Any property left unset keeps its Near default, so CenterX stays at the top edge and
            // LeftCenterY stays at the left edge.
            CenterX = new StringFormat();
            CenterX.Alignment = StringAlignment.Center;

            LeftCenterY = new StringFormat();
            LeftCenterY.LineAlignment = StringAlignment.Center;

            CenterXY = new StringFormat();
            CenterXY.LineAlignment = StringAlignment.Center;
            CenterXY.Alignment = StringAlignment.Center;

            Right = new StringFormat();
            Right.Alignment = StringAlignment.Far;

            RightCenterY = new StringFormat();
            RightCenterY.Alignment = StringAlignment.Far;
            RightCenterY.LineAlignment = StringAlignment.Center;

            // Top only restates the Near default, so it gives left-top placement. Bottom keeps
            // text on the left but pushes it to the lower edge.
            Top = new StringFormat();
            Top.LineAlignment = StringAlignment.Near;

            Bottom = new StringFormat();
            Bottom.LineAlignment = StringAlignment.Far;
        }
    }
}
