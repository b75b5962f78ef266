/*
 * Observer callback for ReachOut, with NotifyClosed as its only member.
 */
namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    public interface IReachOutObserver
    {
        void NotifyClosed();
    }
}
