/*
 * Answers privilege questions for the user interface from cached state: a reference-counted set of
 * global privileges, per-cluster permission data, per-server privilege sets and one user manager
 * per cluster. IsAllowed expands a privilege through GetSubPrivileges and grants it only when
 * every sub-privilege passes, and the root and access-control helpers call back into IsAllowed for
 * each child entity. A cluster counts as ready only after its site view update arrives, which also
 * raises ClusterPermissionsLoaded. Queries about a cluster with no cached entry return false, zero
 * or null instead of throwing. Dispose releases the managed state first and the native guard last.
 */
namespace GuiClr.App
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;

    using EagleClr;
    using EagleCs;
    using GuiClr;
    using GuiClr.UserMgmt;
    using NativeLayouts;

    public partial class PermissionsManager : IPermissionsManager, IDisposable
    {
        /// <summary>
        /// IsSpecialCase_ compares each cluster server's version against this; a single server at
        /// or above 5.1.0.0.0 is enough to make it return false.
        /// </summary>
        private static readonly EagleCs.Version k_serverVersionCanUseSetupLdap = new EagleCs.Version(5u, 1u, 0u, 0u, 0u);

        /// <summary>
        /// Per-cluster permission data read by IsPrivate, AllowedCount and GetUserId; a cluster
        /// missing here gives false, 0 or null.
        /// </summary>
        private readonly Dictionary<ClusterGid, ClusterPermissionData> m_clusterData;
        /// <summary>
        /// Privileges held on each server, consulted by IsAllowedOnServer_ only for privileges
        /// listed in m_perServerPrivileges.
        /// </summary>
        private readonly Dictionary<ServerGid, ReferenceCountSet<Privilege>> m_serverPrivileges;
        private bool m_bActive;
        /// <summary>
        /// Set to true by OnSiteViewUpdated_; a cluster with no entry counts as not ready.
        /// </summary>
        private readonly Dictionary<ClusterGid, bool> m_clusterReadyTracker;
        private readonly Dictionary<LicenseGid, ISet<Privilege>> m_licensePrivileges;
        /// <summary>
        /// Global privileges tested by the one-argument IsAllowed and by CanAccessLoginSessions.
        /// </summary>
        private readonly ReferenceCountSet<Privilege> m_globalPrivileges;
        private readonly WeakDelegateMap<Privilege, BoolHandler, bool> m_globalPrivilegeDelegates;
        private AllLoadedHandler m_onPermissionsLoadedDelegate;
        private ClusterPermissionData.SiteViewUpdatedHandler m_onSiteViewLoadedDelegate;
        /// <summary>
        /// Only privileges in this set are checked per server; IsAllowedOnServer_ grants any other
        /// privilege on any non-null server.
        /// </summary>
        private readonly HashSet<Privilege> m_perServerPrivileges;
        private readonly HashSet<Privilege> m_accessControlEntityPrivileges;
        /// <summary>
        /// One user manager per cluster, used by the rank, editability, attribute and
        /// group-privilege queries; an unknown cluster makes each of them return its negative
        /// default.
        /// </summary>
        private readonly Dictionary<ClusterGid, UserManager> m_userManagers;
        /// <summary>
        /// Disposed in the finally block of Dispose, so it is released even when managed cleanup
        /// throws.
        /// </summary>
        private readonly NativeRemovalGuard m_pNativeImpl;

        /// <summary>
        /// When the object is null or has no cluster, the privilege is checked once through
        /// IsAllowed_ with no sub-privilege expansion; otherwise every sub-privilege must pass, and
        /// an empty sub-privilege list yields true.
        /// </summary>
        public virtual bool IsAllowed(Privilege privilege, Gid @object)
        {
            bool isAllowed = true;
            var clusterId = @object != null ? @object.ToClusterGid : null;
            if (clusterId == null)
            {
                return IsAllowed_(privilege, @object);
            }
            
            // The first failing sub-privilege ends the loop, so later sub-privileges are not
            // checked.
            var subPrivileges = GetSubPrivileges(privilege, clusterId);
            foreach (var subPrivilege in subPrivileges)
            {
                if (!IsAllowed_(subPrivilege, @object))
                {
                    isAllowed = false;
                    break;
                }
            }

            return isAllowed;
        }

        /// <summary>
        /// Every sub-privilege must be in the global set. ViewRecordedVideo also needs
        /// DualAuthorization: if all its sub-privileges are held but DualAuthorization is not, the
        /// result is false.
        /// </summary>
        public virtual bool IsAllowed(Privilege privilege)
        {
            bool isAllowed = true;
            
            foreach (var subPrivilege in GetSubPrivileges(privilege, null))
            {
                if (!m_globalPrivileges.Contains(subPrivilege))
                {
                    isAllowed = false;
                    break;
                }
            }

            // Hard coded business logic, ViewRecordedVideo needs sub privilege AND DualAuthorization
            bool dualAuthAllowed = m_globalPrivileges.Contains(Privilege.DualAuthorization);
            // DualAuthorization is looked up for every privilege but only affects
            // ViewRecordedVideo; any other privilege returns isAllowed unchanged.
            return ((privilege == Privilege.ViewRecordedVideo) ? (isAllowed && dualAuthAllowed) : isAllowed);
        }

        /// <summary>
        /// True only when the object has both an Others-group override and at least one other
        /// override. Overrides [Others, user X] give true, while [Others] alone or [user X, group
        /// G] give false. The object is dereferenced without a null check, so it must not be null.
        /// </summary>
        public virtual bool IsPrivate(Gid @object)
        {
            ClusterPermissionData clusterData = null;
            var clusterGid = @object.ToClusterGid;
            if (clusterGid == null || !m_clusterData.TryGetValue(clusterGid, out clusterData))
            {
                return false;
            }

            bool foundOtherGroupOverride = false;
            bool foundUserOrTempUserOrGroupOverride = false;
            foreach (var accessInfo in clusterData.AccessInfos.GetOverridesForObject(@object))
            {
                // Any override that is not the Others group counts as the second kind, whether it
                // is a user, a temporary user or another group.
                if (accessInfo.SubjectId.Type == GidType.Group 
                    && ((GroupGid)accessInfo.SubjectId).IsOthersGroup)
                {
                    foundOtherGroupOverride = true;
                }
                else
                {
                    foundUserOrTempUserOrGroupOverride = true;
                }
            }

            return (foundOtherGroupOverride && foundUserOrTempUserOrGroupOverride);
        }

        public virtual event AllLoadedHandler UserPermissionsLoaded;

        public virtual event PermissionsLoadedHandler ClusterPermissionsLoaded;

        protected virtual void raise_ClusterPermissionsLoaded(ClusterGid value0)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            var handlers = this.ClusterPermissionsLoaded;
            if (handlers != null)
                handlers(value0);
        }

        /// <summary>
        /// True when the user belongs to any group of the cluster whose rank is the unranked rank;
        /// false for an unknown cluster or when no such group contains the user.
        /// </summary>
        public virtual bool IsUnranked(ClusterGid clusterGid, UserGid userGid)
        {
            UserManager manager = null;
            if (!m_userManagers.TryGetValue(clusterGid, out manager))
            {
                return false;
            }
            foreach (var group in manager.Groups)
            {
                if (group.RankId == (Gid)RankHierarchyManager.GetUnrankedRank() && group.Users.Contains(userGid))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False for a cluster with no user manager; otherwise the cluster's manager decides.
        /// </summary>
        public virtual bool IsObjectEditable(ClusterGid clusterGid, Gid objectGid)
        {
            UserManager manager = null;
            if (!m_userManagers.TryGetValue(clusterGid, out manager))
            {
                return false;
            }
            return manager.IsObjectEditable(objectGid);
        }

        /// <summary>
        /// Returns 0 both for an unknown cluster and for a privilege with no count entry, so a
        /// caller cannot tell the two cases apart.
        /// </summary>
        public virtual uint AllowedCount(CountPrivilege privilege, ClusterGid gid)
        {
            uint count;
            ClusterPermissionData clusterData = null;
            if (!m_clusterData.TryGetValue(gid, out clusterData))
                return 0;

            return clusterData.CountPrivileges.TryGetValue(privilege, out count) ? count : 0;
        }

        public virtual WeakDelegateMap<Privilege, BoolHandler, bool> PrivilegeChanged => this.m_globalPrivilegeDelegates;

        /// <summary>
        /// Returns the first subject of type User in the cluster's subject list, so the order of
        /// Subjects decides which user is returned; null when the cluster is unknown or has no user
        /// subject.
        /// </summary>
        public virtual UserGid GetUserId(ClusterGid cluster)
        {
            ClusterPermissionData clusterData = null;
            if (!m_clusterData.TryGetValue(cluster, out clusterData))
                return null;

            foreach (var s in clusterData.Subjects)
            {
                if (s.Type == GidType.User)
                    return s as UserGid;
            }

            return null;
        }

        /// <summary>
        /// Either of the two global privileges is enough.
        /// </summary>
        public virtual bool CanAccessLoginSessions =>
            IsAllowed(Privilege.ManageUserSessions) || IsAllowed(Privilege.InitiateCollaborationSession);

        /// <summary>
        /// TryGetValue leaves isReady false for an unknown cluster, so a missing entry reads as not
        /// ready.
        /// </summary>
        public virtual bool IsClusterReady(ClusterGid cluster)
        {
            bool isReady = false;
            m_clusterReadyTracker.TryGetValue(cluster, out isReady);
            return isReady;
        }

        /// <summary>
        /// userAttributes is reset to its default first, so every false return also leaves it at
        /// the default; true only when both the manager and the user are found.
        /// </summary>
        public virtual bool GetUserAttributes(ClusterGid clusterGid, UserGid userGid, out VmsUserAttributes userAttributes)
        {
            userAttributes = default(VmsUserAttributes);
            UserManager manager = null;
            if (!m_userManagers.TryGetValue(clusterGid, out manager))
            {
                return false;
            }
            User user = manager.Get(userGid);
            if (user == null)
            {
                return false;
            }
            userAttributes = user.VmsAttributes;
            return true;
        }

        /// <summary>
        /// A null server is always refused. A privilege outside the per-server set is always
        /// granted. A privilege inside it is granted only when that server's set contains it; for
        /// example, a server with no entry in m_serverPrivileges refuses it.
        /// </summary>
        private bool IsAllowedOnServer_(Privilege privilege, ServerGid server)
        {
            if (server == null)
            {
                return false;
            }
            else if (!m_perServerPrivileges.Contains(privilege))
            {
                return true;
            }
            ReferenceCountSet<Privilege> serverPrivileges = null;
            return (m_serverPrivileges.TryGetValue(server, out serverPrivileges) && serverPrivileges.Contains(privilege));
        }

        /// <summary>
        /// No root gives false. IoBoard and Speaker roots are allowed outright. Any other root is
        /// allowed only if at least one camera or presence detector under it passes IsAllowed for
        /// that entity.
        /// </summary>
        private bool IsAllowedOnRoot_(Privilege privilege, DeviceGid subject)
        {
            var root = GuiManagerBase.Instance.SystemCatalog.GetRoot(subject);
            if (root == null)
            {
                return false;
            }
            else if (root.RootType != RootType.IoBoard && root.RootType != RootType.Speaker)
            {
                foreach (var entity in GuiManagerBase.Instance.SystemCatalog.GetEntities(subject))
                {
                    if (entity.EntityType == EntityInfoType.camera || entity.EntityType == EntityInfoType.presenceDetector)
                    {
                        if (IsAllowed(privilege, entity.Id))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// True as soon as one entity under the access-control root passes IsAllowed; false when
        /// the root status is missing or no entity passes, including when there are no entities.
        /// </summary>
        private bool IsAllowedOnAccessControlRoot_(Privilege privilege, AccessControlGid subject)
        {
            if (GuiManagerBase.Instance.SystemCatalog.GetAccessControlRootStatus(subject) == null)
            {
                return false;
            }

            foreach (var entity in GuiManagerBase.Instance.SystemCatalog.GetAccessControlEntityStatuses(subject))
            {
                if (IsAllowed(privilege, entity.Id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the privilege is SetupLdap, the cluster lacks SetupLdap but has
        /// AdministerUsersGroups, and no cluster server reaches k_serverVersionCanUseSetupLdap. A
        /// cluster with no servers also gives true.
        /// </summary>
        private bool IsSpecialCase_(Privilege privilege, ClusterGid cluster, ClusterPermissionData clusterData)
        {
            if (privilege == Privilege.SetupLdap && !clusterData.IsSet(Privilege.SetupLdap) && clusterData.IsSet(Privilege.AdministerUsersGroups))
            {
                foreach (var serverInfo in GuiManagerBase.Instance.SystemCatalog.GetServers(cluster))
                {
                    if (serverInfo.Version.CompareTo(k_serverVersionCanUseSetupLdap) >= 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        private void OnUpdateUserPermissions_(EagleClr.Error err, ClusterGid clusterId)
        {
            raise_UserPermissionsLoaded(err, clusterId);
        }

        private void OnSiteViewUpdated_(ClusterGid clusterId)
        {
            // The cluster is marked ready before the event is raised, so a handler that calls
            // IsClusterReady already sees true.
            m_clusterReadyTracker[clusterId] = true;
            this.raise_ClusterPermissionsLoaded(clusterId);
        }

        /// <summary>
        /// Walks every group privilege from Common up to the size marker and casts each held one to
        /// Privilege by its numeric value, so both enums must keep matching values.
        /// ClusterManagement also adds CrossSiteManagement, and each privilege in the listed cases
        /// also adds Privilege.__vmsPrivilegeSize; because the result is a set, repeated additions
        /// collapse into one entry.
        /// </summary>
        private ISet<Privilege> GetGroupPrivileges_(VmsGroupPrivileges privileges)
        {
            HashSet<Privilege> groupPrivileges = new HashSet<Privilege>();

            for (VmsGroupPrivilege privilege = VmsGroupPrivilege.Common; privilege < VmsGroupPrivilege.__vmsGroupPrivilegeSize; privilege++)
            {
                if (privileges[privilege])
                {
                    if (privilege < VmsGroupPrivilege.__vmsGroupPrivilegeSize)
                    {
                        groupPrivileges.Add((Privilege)privilege);
                    }

                    // VmsGroupPrivilege::ClusterManagement also grants Privilege::CrossSiteManagement.
                    if (privilege == VmsGroupPrivilege.ClusterManagement)
                    {
                        groupPrivileges.Add(Privilege.CrossSiteManagement);
                    }

                    switch (privilege)
                    {
                        case VmsGroupPrivilege.Layouts:
                        case VmsGroupPrivilege.AlarmsEventsVisualization:
                        case VmsGroupPrivilege.EditMaps:
                        case VmsGroupPrivilege.AlarmsEventsConfiguration:
                        case VmsGroupPrivilege.SetupOrInstall:
                        case VmsGroupPrivilege.ManualRecord:
                        case VmsGroupPrivilege.Telemetry:
                        case VmsGroupPrivilege.AccessControlDoorControl:
                        case VmsGroupPrivilege.AccessControlConfiguration:
                        case VmsGroupPrivilege.AccessControlLockdown:
                        case VmsGroupPrivilege.OnscreenNotifications:
                        case VmsGroupPrivilege.SessionBasedUserManagement:
                        case VmsGroupPrivilege.DeleteRecordedCameraMedia:
                        case VmsGroupPrivilege.PtzSessionRetention:
                        case VmsGroupPrivilege.ViewLogAdmin:
                        case VmsGroupPrivilege.ExportVMS:
                        case VmsGroupPrivilege.AddViewPatternShift:
                        case VmsGroupPrivilege.AlarmsEventsAcknowledgement:
                        case VmsGroupPrivilege.DownloadStream:
                        case VmsGroupPrivilege.PrintRecordedMedia:
                        case VmsGroupPrivilege.RecordedMediaManagement:
                        case VmsGroupPrivilege.RequestResponseAck:
                        case VmsGroupPrivilege.ExportMediaMask:
                        case VmsGroupPrivilege.AlarmVisibilityLevel:
                        case VmsGroupPrivilege.AlarmInstructionEditing:
                        case VmsGroupPrivilege.ExportMediaLight:
                        case VmsGroupPrivilege.ClusterOperations:
                        case VmsGroupPrivilege.ViewTransactionData:
                        case VmsGroupPrivilege.ViewMediaSummary:
                        case VmsGroupPrivilege.ViewDistribution:
                        case VmsGroupPrivilege.ViewExperimentData:
                        case VmsGroupPrivilege.ViewPeopleFlow:
                        case VmsGroupPrivilege.ViewDoorAccess:
                        case VmsGroupPrivilege.ViewTrend:
                        case VmsGroupPrivilege.ViewInfoReport:
                        case VmsGroupPrivilege.DownloadMediaFull:
                        case VmsGroupPrivilege.DownloadMediaLight:
                        case VmsGroupPrivilege.PDFGenerateWebPreview:
                        case VmsGroupPrivilege.PDFSendAsEmail:
                        case VmsGroupPrivilege.SetApplicationOptions:
                        case VmsGroupPrivilege.ComputerConfig:
                            groupPrivileges.Add(Privilege.__vmsPrivilegeSize);
                            break;

                        default:
                            break;
                    }
                }
            }
            return groupPrivileges;
        }

        /// <summary>
        /// An unknown cluster yields a new, empty GroupPrivileges instead of null.
        /// </summary>
        private GroupPrivileges GetPrivilegesByGroup_(ClusterGid clusterGid, GroupGid groupGid)
        {
            UserManager manager = null;
            if (!m_userManagers.TryGetValue(clusterGid, out manager))
            {
                return new GroupPrivileges();
            }
            return manager.GetGroupPrivileges(groupGid);
        }

        /// <summary>
        /// Passes the native error code on as an EagleClr.Error; with no handler the callback does
        /// nothing.
        /// </summary>
        private unsafe void OnSetPrivateCb_(int error, OpaqueBlock16_109* result, EagleClr.ErrorHandler resultHandler)
        {
            if (resultHandler != null)
            {
                resultHandler((EagleClr.Error)error);
            }
        }

        /// <summary>
        /// Only the AccessControlGrantDoor bit is read, so the result is either empty or exactly
        /// {AccessControlGrantDoor, AccessControl}.
        /// </summary>
        private static unsafe HashSet<Privilege> ToPrivilegeSet_(CmnSys.Users.Privileges* sessionPrivileges)
        {
            var privilegesSet = new HashSet<Privilege>();

            // Hard coded business logic, if a user has the AccessControlGrantDoor sub privilege, add the AccessControl privilege
            if (NativeModule.TestPrivilege(NativeModule.GetPrivilegeBits(sessionPrivileges), CmnSys.Users.VmsPrivilegesOffsets_t.AccessControlGrantDoor))
            {
                privilegesSet.Add(Privilege.AccessControlGrantDoor);
            }
            if(privilegesSet.Count > 0)
            {
                privilegesSet.Add(Privilege.AccessControl);
            }

            return privilegesSet;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // A call with disposing false releases nothing.
            if (disposing)
            {
                try
                {
                    DisposeManaged_();
                }
                finally
                {
                    // No native permissions manager is made by the managed constructor.
                    if (m_pNativeImpl != null)
                        m_pNativeImpl.Dispose();
                }
            }
        }

        public void Dispose()
        {
            // The object is fully cleaned up here, so GC.SuppressFinalize keeps the finalizer from
            // running it again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
