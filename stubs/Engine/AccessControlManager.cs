// Stand-in for the native client engine's access-control requests (the engine is a host program that
// is not rebuilt here; see README): the native half of GuiClr.App.AccessControlManager. No
// access-control system is reachable without it: a door grant is answered from the doors a logged-in
// site holds (the site file's "doors", in the catalog; see ClusterManager.Doors.cs): a door held is
// opened (its status reported with DoorState open) and the grant answers OK, any other id NotFound,
// on the GUI thread (GuiSyncObject) as the engine's callbacks came, whatever thread asked. Each other
// request answers NotSupported through its handler, on the caller's thread. A cluster is logged in
// through an access-control system when its login brought in a connected access-control root.
namespace GuiClr.App
{
    public partial class AccessControlManager
    {
        public virtual void GrantDoorAccess(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            GuiManagerBase.Instance.GuiSyncObject.BeginInvoke((global::System.Action)(() =>
            {
                var catalog = (SystemCatalog)GuiManagerBase.Instance.SystemCatalog;
                var door = catalog.GetAccessControlEntityStatus(doorGid) as AccessControlEntityStatusDoor;
                if (door == null)
                {
                    resultHandler?.Invoke(global::EagleClr.Error.NotFound);
                    return;
                }
                catalog.ReportDoors_(null, new[] { new AccessControlEntityStatusDoor(door.Id, door.Name, DoorState_t.open) }, null, null, null, null);
                resultHandler?.Invoke(global::EagleClr.Error.OK);
            }));
        }

        public virtual void GetGroups(AccessControlGid rootGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void UpdateConnectionInfo(ClusterGid clusterGid, IAccessControlConnectionInfo connectionInfo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled, ConnectionInfoUpdateRspFn rspCb)
        {
            rspCb?.Invoke(global::EagleClr.Error.NotSupported, null, null);
        }

        public virtual void SubscribeDoorEvents(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void UnsubscribeDoorEvents(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void GetIdentityPhoto(AccessControlGid identityGid, uint width, uint height, GetIdentityPhotoRspFn resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported, null);
        }

        public virtual void QueryIdentities(ClusterGid clusterGid, string queryString, uint pageNumber, uint pageSize, IdentitiesHandlerRspFn resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported, null);
        }

        /// <summary>
        /// Whether the cluster is logged in to an access-control system: whether its login brought
        /// in a connected access-control root (the site file's door controllers, ClusterManager.Doors.cs).
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsLoginAccessControl(ClusterGid clusterGid)
        {
            return global::System.Linq.Enumerable.Any(GuiManagerBase.Instance.SystemCatalog.GetAccessControlRootStatuses(clusterGid), r => r.IsConnected);
        }
    }
}
