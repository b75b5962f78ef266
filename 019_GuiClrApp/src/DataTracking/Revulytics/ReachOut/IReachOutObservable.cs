/*
 * Attach and detach point for ReachOut observers, which IReachOutCampaign inherits.
 */
namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    public interface IReachOutObservable
    {
        void Attach(IReachOutObserver reachOutObserver);

        void Detach(IReachOutObserver reachOutObserver);
    }
}
