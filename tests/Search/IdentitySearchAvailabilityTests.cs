using System;
using System.Collections.Generic;
using GuiClr.App;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// The new-task menu offers the identity search (019 ClusterOps) for a logged-in site with a
    /// connected access-control system holding a door the user may grant, a server reporting the
    /// access-control events, and an access-control login to the site; without that login it is
    /// not offered.
    /// </summary>
    public class IdentitySearchAvailabilityTests
    {
        private static IGuiManagerBase Site(bool bAccessControlLogin)
        {
            var cluster = new ClusterGid(new EagleClr.Uuid(Guid.NewGuid()));
            var root = new Fake<IAccessControlRootStatus>(new Dictionary<string, Func<object[], object>>
            {
                ["get_IsConnected"] = _ => true,
                ["get_Id"] = _ => new AccessControlGid(new EagleClr.Uuid(Guid.NewGuid()), cluster, null),
            }).Instance;
            var door = new Fake<IAccessControlEntityStatus>(new Dictionary<string, Func<object[], object>> { ["get_EntityType"] = _ => AccessControlEntityStatusType.door }).Instance;
            var server = new Fake<IServerInfo>(new Dictionary<string, Func<object[], object>> { ["get_AccessControlCaps"] = _ => AccessControlCaps.RalvibexEvents }).Instance;
            var catalog = new Fake<ISystemCatalog>(new Dictionary<string, Func<object[], object>>
            {
                ["GetAuthenticatedClusters"] = _ => new[] { new ClusterInfo(cluster, true, true) },
                ["GetAccessControlRootStatuses"] = _ => new[] { root },
                ["GetAccessControlEntityStatuses"] = _ => new[] { door },
                ["GetServers"] = _ => new[] { server },
            }).Instance;
            var permissions = new Fake<IPermissionsManager>(new Dictionary<string, Func<object[], object>> { ["IsAllowed"] = args => (Privilege)args[0] == Privilege.LocalAccessDoorAccess }).Instance;
            var accessControl = new Fake<IAccessControlManager>(new Dictionary<string, Func<object[], object>> { ["IsLoginAccessControl"] = _ => bAccessControlLogin }).Instance;
            return new Fake<IGuiManagerBase>(new Dictionary<string, Func<object[], object>>
            {
                ["get_SystemCatalog"] = _ => catalog,
                ["get_PermissionsManager"] = _ => permissions,
                ["get_AccessControlManager"] = _ => accessControl,
            }).Instance;
        }

        [Fact]
        public void The_identity_search_is_offered_only_for_a_site_logged_in_to_its_access_control_system()
        {
            Assert.True(ClusterOps.CanAnyAuthenticatedClustersSupportIdentitySearch(Site(true)));
            Assert.False(ClusterOps.CanAnyAuthenticatedClustersSupportIdentitySearch(Site(false)));
        }
    }
}
