// Stand-in for the native client engine's access-control requests (the engine is a host program that
// is not rebuilt here; see README): the native half of GuiClr.App.AccessControlManager. No
// access-control system is reachable without it: a door grant is answered from the doors a logged-in
// site holds (the site file's "doors", in the catalog; see ClusterManager.Doors.cs): a door held is
// opened (its status reported with DoorState open) and the grant answers OK, any other id NotFound,
// on the GUI thread (GuiSyncObject) as the engine's callbacks came, whatever thread asked. Each other
// request answers NotSupported through its handler, on the caller's thread, and no
// cluster logs in through an access-control system.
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
        /// False: no cluster logs in through an access-control system here.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsLoginAccessControl(ClusterGid clusterGid)
        {
            return false;
        }
    }
}
