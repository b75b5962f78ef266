/*
 * Declares a subject that map tree nodes attach to and detach from. Its notifications are keyed by
 * cluster or root device and cover site view changes, location changes, drag start and completion,
 * and alarm and online status flags.
 */
namespace GuiClr.App
{
    public interface IMapActionsObservable
    {
        void Attach(IMapTreeNode mapTreeNode);
        void Detach(IMapTreeNode mapTreeNode);

        void NotifySiteViewChangedForCluster(ClusterGid clusterGid);
        void NotifyLocationChangedOnMapForDevice(DeviceGid rootDeviceGid);
        void NotifyOnDragStartedForDevice(DeviceGid rootDeviceGid);
        void NotifyOnDragCompleteForDevice(DeviceGid rootDeviceGid);
        void NotifyOfAlarmEventForDevice(DeviceGid rootDeviceGid, bool isAlarmActive);
        void NotifyOfStatusEventForDevice(DeviceGid rootDeviceGid, bool isOnline);
    }
}
