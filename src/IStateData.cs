namespace StripView
{
    /// <summary>
    /// One piece of scoring state (score, time, lights, ...) handed from a data source to the views.
    /// </summary>
    interface IStateData
    {
    }
}
