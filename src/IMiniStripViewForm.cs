using System.Collections.Generic;

namespace StripView
{
    /// <summary>
    /// Operations used to drive a single mini strip window.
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
