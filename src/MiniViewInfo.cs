/*
 * Holds the saved layout and display options for one mini strip window. The form reads these when
 * it is built, writes position and framed size back as the window moves or resizes, and sets Form
 * while the window is open.
 */
using System.Windows.Forms;

namespace StripView
{
    internal class MiniViewInfo
    {
        public string StripNum { get; set; }
        public string DisplayName { get; set; }
        public int ViewX { get; set; }
        public int ViewY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsHorizontal { get; set; }
        public HorizMode HorizMode { get; set; }
        /// <summary>
        /// Null while no window is open for this strip; closing the window resets it.
        /// </summary>
        public Form Form { get; set; }
        public bool HideFrame { get; set; }
        public bool Invert { get; set; }
        public bool Mirror { get; set; }
        public bool HideLights { get; set; }
        public bool HideStatus { get; set; }
        public bool HideClock { get; set; }
        public bool BlueBackground { get; set; }
    }
}
