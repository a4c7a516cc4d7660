using System.Collections.Generic;

namespace StripView
{
    /// <summary>
    /// Operations used to drive a single mini strip window.
    /// The main form calls UpdateState only on the UI thread, after marshalling.
    /// </summary>
    internal interface IMiniStripViewForm
    {
        void RefreshName();
        void RefreshHorizMode();
        void SetPosition(int x, int y);
        void SetSize(int w, int h);
        void SetFrame(bool bShow);
        void UpdateState(IEnumerable<IStateData> stateData);
    }
}
