namespace StripView
{
    /// <summary>
    /// Current period as a display string; never parsed as a number.
    /// </summary>
    internal class PeriodState : IStateData
    {
        public PeriodState(string periodNum)
        {
            PeriodNum = periodNum;
        }

        public string PeriodNum { get; private set; }   // could be blank, could be a number, could be "AET"

        public override string ToString()
        {
            return string.Format("Period #{0}", PeriodNum);
        }
    }
}
