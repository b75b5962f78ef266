/*
 * Holds a ReachOut campaign message for retrieval and closing, and observers can attach to it.
 */
using System;

namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    public interface IReachOutCampaign : IReachOutObservable, IDisposable
    {
        bool TryGetReachOutMessage(out string message);

        void CloseReachOut();
    }
}
