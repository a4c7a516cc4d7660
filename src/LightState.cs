/*
 * Holds a fixed snapshot of four light flags that is set once through the constructor. It turns
 * the lit flags into space-separated names.
 */
using System.Text;

namespace StripView
{
    class LightState : IStateData
    {
        public LightState(bool bRed, bool bGreen, bool bLeftWhite, bool bRightWhite )
        {
            Red = bRed;
            Green = bGreen;
            LeftWhite = bLeftWhite;
            RightWhite = bRightWhite;
        }

        public bool Red { get; private set; }
        public bool Green { get; private set; }
        public bool LeftWhite { get; private set; }
        public bool RightWhite { get; private set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Names follow the order Red, LeftWhite, Green, RightWhite, not the constructor order.
            // Every name except the last carries a trailing space, so Red alone gives "Red ".
            if (Red) { sb.Append("Red "); }
            if (LeftWhite) { sb.Append("LeftWhite "); }
            if (Green) { sb.Append("Green "); }
            if (RightWhite) { sb.Append("RightWhite"); }

            // An empty builder means no flag was set.
            if (sb.Length == 0)
            {
                return "Lights off";
            }
            return sb.ToString();
        }
    }
}
