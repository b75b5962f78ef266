/*
 * Access control operations on doors, groups, identities and connections. Each method reports
 * through a callback instead of a return value, except IsLoginAccessControl, which returns its
 * answer directly.
 */
using EagleClr;

using System.Runtime.InteropServices;

namespace GuiClr.App
{
    // GuiClr.ErrorHandler (an int error) would be found first in the enclosing namespace.
    using ErrorHandler = EagleClr.ErrorHandler;

    public interface IAccessControlManager
    {
        void GrantDoorAccess(AccessControlGid doorGid, ErrorHandler resultHandler);

        void GetGroups(AccessControlGid rootGid, ErrorHandler resultHandler);

        void UpdateConnectionInfo(ClusterGid clusterGid, IAccessControlConnectionInfo connectionInfo, [MarshalAs(UnmanagedType.U1)] bool bEnabled, ConnectionInfoUpdateRspFn rspCb);

        void SubscribeDoorEvents(AccessControlGid doorGid, ErrorHandler resultHandler);

        void UnsubscribeDoorEvents(AccessControlGid doorGid, ErrorHandler resultHandler);

        void GetIdentityPhoto(AccessControlGid identityGid, uint width, uint height, GetIdentityPhotoRspFn resultHandler);

        event GroupsAddedHandler GroupsAdded;

        /// <summary>
        /// Paged query. pageNumber and pageSize are unsigned, so negative values can't be passed.
        /// </summary>
        void QueryIdentities(ClusterGid clusterGid, string queryString, uint pageNumber, uint pageSize, IdentitiesHandlerRspFn resultHandler);

        /// <summary>
        /// Returns a bool marshalled as one byte for the given cluster.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool IsLoginAccessControl(ClusterGid clusterGid);
    }
}
