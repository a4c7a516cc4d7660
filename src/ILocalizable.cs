namespace StripView
{
    /// <summary>
    /// Marks a form whose texts and layout come from its localized resources.
    /// </summary>
    interface ILocalizable
    {
    }
}
