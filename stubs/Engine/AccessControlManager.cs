// Stand-in for the native client engine's access-control requests (the engine is a host program that
// is not rebuilt here; see README): the native half of GuiClr.App.AccessControlManager. No
// access-control system is reachable without it: a door grant is answered from the doors a logged-in
// site holds (the site file's "doors", in the catalog; see ClusterManager.Doors.cs): a door held is
// opened (its status reported with DoorState open) and the grant answers OK, any other id NotFound,
// on the GUI thread (GuiSyncObject) as the engine's callbacks came, whatever thread asked. The identity
// query and photo answer from the site file's "identities" (the site's cardholders). Each other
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

        /// <summary>
        /// An identity of the site file has no photo there: a blank placeholder of the size asked
        /// stands in for it; an unknown identity is NotFound.
        /// </summary>
        public virtual void GetIdentityPhoto(AccessControlGid identityGid, uint width, uint height, GetIdentityPhotoRspFn resultHandler)
        {
            var identities = SiteIdentities_(identityGid.ToClusterGid);
            if (identities != null && identities.Exists(i => i.Id.Equals(identityGid)))
                resultHandler?.Invoke(global::EagleClr.Error.Success, new global::System.Drawing.Bitmap((int)width, (int)height));
            else
                resultHandler?.Invoke(global::EagleClr.Error.NotFound, null);
        }

        /// <summary>
        /// The site's identities whose name ("Last, First") holds the query string, ignoring case,
        /// in that order; page pageNumber (from 1) of pageSize. A cluster the site file is not is NotFound.
        /// </summary>
        public virtual void QueryIdentities(ClusterGid clusterGid, string queryString, uint pageNumber, uint pageSize, IdentitiesHandlerRspFn resultHandler)
        {
            var identities = SiteIdentities_(clusterGid);
            if (identities == null)
            {
                resultHandler?.Invoke(global::EagleClr.Error.NotFound, null);
                return;
            }
            resultHandler?.Invoke(global::EagleClr.Error.Success, global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Take(global::System.Linq.Enumerable.Skip(
                global::System.Linq.Enumerable.Where(identities, i => i.Name.IndexOf(queryString, global::System.StringComparison.CurrentCultureIgnoreCase) >= 0),
                ((int)pageNumber - 1) * (int)pageSize), (int)pageSize)));
        }

        /// <summary>
        /// The site file's "identities" (id, its door "controller", firstName, lastName) as the
        /// cluster's cardholders under their access-control root; null for a cluster the site file is not.
        /// </summary>
        private static global::System.Collections.Generic.List<AccessControlIdentity> SiteIdentities_(ClusterGid clusterGid)
        {
            global::Newtonsoft.Json.Linq.JObject site = ClusterManager.LoadSite_();
            if (site == null || (global::System.Guid)site["cluster"]["id"] != global::System.Guid.Parse(clusterGid.GidAsString))
                return null;
            var identities = new global::System.Collections.Generic.List<AccessControlIdentity>();
            foreach (global::Newtonsoft.Json.Linq.JToken i in site["identities"] ?? new global::Newtonsoft.Json.Linq.JArray())
            {
                var root = new AccessControlGid(new global::EagleClr.Uuid((global::System.Guid)i["controller"]), clusterGid, null);
                identities.Add(new AccessControlIdentity(new AccessControlGid(new global::EagleClr.Uuid((global::System.Guid)i["id"]), clusterGid, root), (string)i["firstName"], (string)i["lastName"]));
            }
            return identities;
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
