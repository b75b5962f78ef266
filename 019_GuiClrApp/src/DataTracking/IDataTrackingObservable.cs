/*
 * Subject for tracking observers: each Notify call pairs with an observer callback that carries
 * the new count, privilege or license.
 */
namespace GuiClr.App.DataTracking
{
    public interface IDataTrackingObservable
    {
        void Attach(IDataTrackingObserver observer);

        void Detach(IDataTrackingObserver observer);

        void NotifySiteCountChanged();

        void NotifyCameraCountChanged();

        void NotifyUserPrivilegeChanged();

        void NotifyMaxSiteLicenseChanged();
    }
}
