/*
 * Holds each side's remaining video count as a state value; for example, counts 2 and 1 print as
 * "Video remaining: L2-R1".
 */
namespace StripView
{
    class VideoState : IStateData
    {
        public VideoState(int left, int right)
        {
            LeftRemaining = left;
            RightRemaining = right;
        }

        public int LeftRemaining { get; private set; }
        public int RightRemaining { get; private set; }

        public override string ToString()
        {
            return string.Format("Video remaining: L{0}-R{1}", LeftRemaining, RightRemaining);
        }
    }
}
