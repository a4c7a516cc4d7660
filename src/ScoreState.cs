/*
 * Immutable pair of left and right scores, shown as text such as "5-3" for a score of 5 to 3.
 */
namespace StripView
{
    internal class ScoreState : IStateData
    {
        public ScoreState(int left, int right)
        {
            Left = left;
            Right = right;
        }
        public int Left { get; private set; }
        public int Right { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}-{1}", Left, Right);
        }
    }
}
