/*
 * Carries which side of the strip holds priority, for the mini window to copy onto its display.
 */
namespace StripView
{
    internal class PriorityState: IStateData
    {
        public PriorityState(bool bLeftPri, bool bRightPri)
        {
            LeftPriority = bLeftPri;
            RightPriority = bRightPri;
        }
        public bool LeftPriority { get; private set; }
        public bool RightPriority { get; private set; }

        /// <summary>
        /// When both flags are set, the text reports left only; when neither is set, it is empty.
        /// </summary>
        public override string ToString()
        {
            if (LeftPriority)
            {
                return "Left priority";
            }
            else if (RightPriority)
            {
                return "Right priority";
            }
            return "";
        }
    }
}
