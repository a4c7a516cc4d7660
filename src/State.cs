/*
 * Immutable snapshots of scoreboard data, each an IStateData whose properties are set only by its
 * constructor. CyranoBroadcastDataSource builds these from each message, and ToString gives each a
 * compact text form.
 */
namespace StripView
{
    class U2FState : IStateData
    {
        public U2FState(int pLeft, int pRight)
        {
            NumPLeft = pLeft;
            NumPRight = pRight;
        }

        public int NumPLeft { get; private set; }
        public int NumPRight { get; private set; }

        public override string ToString()
        {
            // Counts 1 and 2 give "P1 - P2".
            return string.Format("P{0} - P{1}", NumPLeft, NumPRight);
        }
    }

    class CardState : IStateData
    {
        /// <summary>
        /// Arguments go yellow, red, black, each left then right, unlike the left side then right
        /// side order of ToString.
        /// </summary>
        public CardState(int leftYellow, int rightYellow, int leftRed, int rightRed, bool leftBlack, bool rightBlack)
        {
            LeftYellow = leftYellow;
            LeftRed = leftRed;
            RightYellow = rightYellow;
            RightRed = rightRed;
            LeftBlack = leftBlack;
            RightBlack = rightBlack;
        }

        public int LeftYellow { get; private set; }
        public int RightYellow { get; private set; }
        public int LeftRed { get; private set; }
        public int RightRed { get; private set; }
        public bool LeftBlack { get; private set; }
        public bool RightBlack { get; private set; }

        public override string ToString()
        {
            // CardState(1, 0, 0, 2, false, false) gives "Y1 R0  - Y0 R2 "; a false black flag
            // leaves an empty slot, hence the double space.
            return string.Format("Y{0} R{1} {2} - Y{3} R{4} {5}", LeftYellow, LeftRed, LeftBlack ? "Black" : "", RightYellow, RightRed, RightBlack ? "Black" : "");
        }
    }

    class CompetitorState : IStateData
    {
        public CompetitorState(string nameLeft, string countryLeft, string nameRight, string countryRight)
        {
            NameLeft = nameLeft;
            CountryLeft = countryLeft;
            NameRight = nameRight;
            CountryRight = countryRight;
        }

        public string NameLeft { get; private set; }
        public string CountryLeft { get; private set; }
        public string NameRight { get; private set; }
        public string CountryRight { get; private set; }
        /// <summary>
        /// Presence depends on the name alone; a country with an empty name still counts as absent.
        /// </summary>
        public bool HasLeft { get { return !string.IsNullOrEmpty(NameLeft); } }
        public bool HasRight { get { return !string.IsNullOrEmpty(NameRight); } }
        /// <summary>
        /// True for the all-empty state the Cyrano source builds to clear names; null and empty
        /// names count alike.
        /// </summary>
        public bool ClearNames { get { return string.IsNullOrEmpty(NameLeft) && string.IsNullOrEmpty(NameRight); } }

        public override string ToString()
        {
            return string.Format("{0} ({1}) vs {2} ({3})", NameLeft, CountryLeft, NameRight, CountryRight);
        }
    }
}
