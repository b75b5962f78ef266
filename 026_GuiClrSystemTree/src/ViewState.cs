/*
 * Holds the display, checkbox, selection and activity state behind a system tree view, and decides
 * which clusters, servers, devices, access-control objects and text sources pass the current
 * filters. Tree nodes register through RegisterNode into a gid-keyed map and a per-device set, and
 * every check, uncheck, selection or activity change looks nodes up there. Checks requested while
 * IsTreeLoading is true are cached and replayed when it turns false, and the single-object check
 * modes uncheck other nodes after each check. Selection is mirrored both ways with the global
 * selection manager, and activity is pushed to an optional ActiveObjectTracker. Changing most
 * filter or display properties unchecks everything and raises StateChanged.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Configs;

namespace GuiClr.SystemTree
{

    /// <summary>
    /// Field initializers below read GuiManager.Instance, its ConfigItemManager and its
    /// TaskScheduler, so an instance can only be built once GuiManager.Instance exists. The three
    /// configuration flags are read once per instance, so later configuration changes are not seen
    /// by ShouldShowDevice.
    /// </summary>
    public class ViewState: ProxyBase, IViewState, IDisposable
    {
        /// <summary>
        /// Subscribes to the global selection so that OnSelectionChanged_ can follow it while
        /// AutoSelect is on. Dispose removes this handler, so an instance keeps receiving selection
        /// events until it is disposed.
        /// </summary>
        public ViewState()
        {
            if (GuiManager.Instance.SelectionManager != null)
            {
                GuiManager.Instance.SelectionManager.SelectionChanged += OnSelectionChanged_;
            }

            if (m_bAutoSelect)
            {
                var selection = default(Gid);
                if (GuiManager.Instance.SelectionManager != null)
                {
                    selection = GuiManager.Instance.SelectionManager.SelectedObject;
                }
                if (selection != null && m_treeNodes.ContainsKey(selection) && m_treeNodes.ContainsKey(selection))
                {
                    SelectedObject = selection;
                }
            }
        }

        /// <summary>
        /// Dispose this object
        /// </summary>
        public void Dispose()
        {
            // When GuiManager.Instance is already gone, the method returns before unhooking any
            // handler or disposing the task queue, and m_bDisposed stays false.
            if (GuiManager.Instance == null)
            {
                return;
            }

            if (GuiManager.Instance.SelectionManager != null)
            {
                GuiManager.Instance.SelectionManager.SelectionChanged -= OnSelectionChanged_;
            }

            if (m_activeObjectTracker != null)
            {
                m_activeObjectTracker.GeneralObjectsChanged -= OnActiveObjectsChanged_;
            }

            // After the queue is disposed, m_bDisposed makes AddTask drop further work and
            // RegisterNode ignore new nodes. UnregisterNode still removes nodes after this point
            // but no longer unchecks them.
            m_taskQueue.Dispose();
            m_bDisposed = true;
        }

        /// <summary>
        /// Queues work on the TaskQueue built over GuiManager's task scheduler. Calls made after
        /// Dispose are dropped without notice.
        /// </summary>
        public void AddTask(EagleCs.VoidHandler workDelegate)
        {
            if (!m_bDisposed)
            {
                m_taskQueue.PushTask(workDelegate);
            }
        }

        /// <summary>
        /// Convenience overload keyed by the node's own Gid. A null node is ignored.
        /// </summary>
        public void RegisterNode(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return;
            }
            var id = treeNode.Gid;
            RegisterNode(id, treeNode);
        }

        /// <summary>
        /// Adds a node to the lookup maps and brings it in line with the view's current state:
        /// collapsed if listed in InitiallyCollapsedObjects, checked if ShouldCheckObject_ says so,
        /// and marked active if the tracker reports it live. Registering a second node under the
        /// same gid replaces the first one in m_treeNodes.
        /// </summary>
        public void RegisterNode(Gid id, TreeNode treeNode)
        {
            if (treeNode == null || id == null || m_bDisposed)
            {
                return;
            }

            // This step only collapses nodes; a node that is not in the list keeps whatever
            // expansion state it already had.
            if (m_initiallyCollapsedObjects != null && m_initiallyCollapsedObjects.Contains(id))
            {
                treeNode.IsExpanded = false;
            }

            m_treeNodes[id] = treeNode;

            // Device nodes are grouped by the device id of their non-replay gid, so the live and
            // replay nodes of one device land in the same set. SyncDuplicates_ uses this set to
            // find duplicates.
            var deviceId = (id as DeviceGid)?.ToNonReplayDeviceGid;
            if (deviceId != null)
            {
                // The ContainsKey and TryAdd pair only ensures that a set exists. If the key is
                // already present, TryAdd does nothing and the existing set is reused.
                if (!m_deviceTreeNodes.ContainsKey(deviceId.DeviceIdString))
                {
                    m_deviceTreeNodes.TryAdd(deviceId.DeviceIdString, new HashSet<DeviceTreeNode>());
                }
                m_deviceTreeNodes[deviceId.DeviceIdString].Add(treeNode as DeviceTreeNode);
            }

            // While the tree is loading, the check is only recorded in m_cachedCheckedObjects, and
            // the IsTreeLoading setter applies it when loading ends. TryAdd keeps the first cached
            // value for a gid.
            if (ShouldCheckObject_(treeNode, id))
            {
                if (IsTreeLoading)
                {
                    m_cachedCheckedObjects.TryAdd(id, true);
                }
                else
                {
                    // Outside loading, the node is checked directly. The two flags passed along
                    // come from HierarchicalCheckboxBehaviour: the first is true only for
                    // SyncParentAndChildren, and the second is false only for None.
                    treeNode.SetCheckedState(true, m_bHierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.SyncParentAndChildren, m_bHierarchicalCheckboxBehaviour != HierarchicalCheckboxBehaviours.None);
                }
            }

            // Registration always reads the live tracking type, whatever ObjectActivationType is
            // set to (that property defaults to playback).
            if (m_activeObjectTracker != null)
            {
                treeNode.IsActive = m_activeObjectTracker.IsActive(id, TrackingType.live);
            }
        }

        /// <summary>
        /// A node is checked on registration in one of two cases. It is checked explicitly when its
        /// gid is already in m_checkedObjects (for example queued by SetCheckedObjects before the
        /// node existed), when it is in InitializedCheckedObjects, or when select-all is on. It is
        /// checked automatically when it is the global selection under the conditions below.
        /// </summary>
        private bool ShouldCheckObject_(TreeNode treeNode, Gid id)
        {
            bool bExplicitlyCheckedObject = m_checkedObjects.Contains(id) || m_initializedCheckedObjects != null && m_initializedCheckedObjects.Contains(id) || m_bIsSelectAllChecked;
            // The automatic case needs AutoSelect, CheckSelectionOnInitialization and
            // ShowCheckBoxes all on. The gid must be the selection manager's object but not yet
            // this view's SelectedObject, and the node must not already be checked (IsChecked
            // false and null both count). Because && short-circuits, the selection manager is only
            // read when AutoSelect is on.
            bool bAutomaticallyCheckedObject = m_bAutoSelect && GuiManager.Instance.SelectionManager.SelectedObject == id  && m_selectedObject != id && m_bCheckSelectionOnInit && m_bShowCheckBoxes && treeNode.IsChecked != true;

            return bExplicitlyCheckedObject || bAutomaticallyCheckedObject;
        }

        public void UnregisterNode(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return;
            }

            UnregisterNode(treeNode.Gid, treeNode);
        }

        /// <summary>
        /// Unchecking happens before the node leaves m_treeNodes and m_deviceTreeNodes. That way
        /// ObjectChecked is raised, the tracker is updated and hidden duplicates are unchecked
        /// while they can still be found. With checkboxes hidden, or after Dispose, the node is
        /// simply dropped, and its gid stays in m_checkedObjects if it was there.
        /// </summary>
        public void UnregisterNode(Gid gid, TreeNode treeNode)
        {
            if (treeNode == null || gid == null)
            {
                return;
            }
            if (ShowCheckBoxes && !m_bDisposed)
            {
                UncheckObject(treeNode);
            }

            TreeNode removedTreeNode;
            m_treeNodes.TryRemove(gid, out removedTreeNode);
            // The whole duplicate set stored under this gid's device id string is removed, not
            // only this node.
            if (gid is DeviceGid castGid)
            {
                HashSet<DeviceTreeNode> deviceTreeNodes;
                m_deviceTreeNodes.TryRemove(castGid.DeviceIdString, out deviceTreeNodes);
            }
        }

        /// <summary>
        /// Site views and site groups are always viewable. Every other gid is checked against
        /// MinimumPrivileges by the permissions manager.
        /// </summary>
        public bool IsAllowedToView(Gid objectGid)
        {
            // Privilege.None is the default and means no privilege check. It must stay distinct
            // from every real privilege.
            if (m_minimumPrivileges == Privilege.None)
            {
                return true; // we're not checking privileges at all.
            }

            if (objectGid.Type == GidType.SiteView)
            {
                return true;
            }
            if (objectGid.Type == GidType.SiteGroup)
            {
                return true;
            }

            return GuiManager.Instance.PermissionsManager.IsAllowed(m_minimumPrivileges, objectGid);
        }

        /// <summary>
        /// Filters are applied in order, and the first one that fails hides the cluster:
        /// ClusterToShow, then the ClustersToShow list (only while it is non-empty), then
        /// authentication, then ServerToShow. For example, with ServerToShow set, a cluster is
        /// shown only if GetServers for its id contains that server, so every other cluster
        /// disappears.
        /// </summary>
        public bool ShouldShowCluster(ClusterInfo clusterInfo)
        {
            if (clusterInfo == null)
            {
                return false;
            }

            if (ClusterToShow != null && clusterInfo.Id != ClusterToShow)
            {
                return false;
            }

            if (m_bFilteredClusters && !m_uniqueClustersToShow.Contains(clusterInfo.Id))
            {
                return false;
            }

            if (!clusterInfo.IsAuthenticated && !ShowUnauthenticatedClusters)
            {
                return false;
            }

            if (ServerToShow != null)
            {
                if (!GuiManager.Instance.SystemCatalog.GetServers(clusterInfo.Id).ToList().Exists(s => s.Id == ServerToShow))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A server that is both disconnected and not present is always hidden, whatever the Show
        /// flags say. After the ServerToShow, ShowServers, authentication and storageless filters,
        /// the final test reduces to this: servers without errors pass, and errored servers pass
        /// only with ShowErroredServers.
        /// </summary>
        public bool ShouldShowServer(IServerInfo serverInfo)
        {
            if (serverInfo == null)
            {
                return false;
            }

            if (ServerToShow != null && serverInfo.Id != ServerToShow)
            {
                return false;
            }

            if (!ShowServers)
            {
                return false;
            }

            if (serverInfo.IsDisconnected && serverInfo.IsNotPresent)
            {
                return false;
            }

            var connectionError = serverInfo.IsError;

            if (!ShowUnauthenticatedServers && !serverInfo.IsAuthenticated)
            {
                return false;
            }

            if (!ShowStoragelessServers && serverInfo.IsStorageless)
            {
                return false;
            }

            // Example: IsError true with ShowErroredServers false evaluates to (true && false) ||
            // false, so the server is hidden.
            if (connectionError && ShowErroredServers || !connectionError)
            {
                return true;
            }

            return false;
        }

        private readonly bool k_shouldForceFacetSearch = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ForceFacetSearch);
        private readonly bool k_shouldForceAppearanceSearch = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ForceAppearanceSearch);
        private readonly bool k_isSeamlessFailoverEnabled = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.SeamlessFailoverEnabled);
        /// <summary>
        /// Decides the visibility of a device root (entityInfo null) or of one of its entities by
        /// matching derived root and entity states against the StatesToShow flags. A match on any
        /// requested state shows the item. Only camera, encoder, speaker, presence-detector and
        /// IO-board roots are considered, and a missing system catalog hides everything.
        /// </summary>
        public bool ShouldShowDevice(IRootInfo rootInfo, IEntityInfo entityInfo)
        {
            var systemCatalog = GuiManager.Instance.SystemCatalog;
            if (rootInfo == null || systemCatalog == null)
            {
                return false;
            }

            // The three root states are exclusive. Active needs connected, active and zero
            // connection errors; standby is connected but not active; everything else is
            // disconnected. A connected, active root with 2 connection errors therefore counts as
            // disconnected. IsError is tracked separately and can be true alongside any of the
            // three.
            var bRootStateActive = rootInfo.IsConnected && rootInfo.IsActive && rootInfo.ConnectionErrors == 0;
            var bRootStateStandby = rootInfo.IsConnected && !rootInfo.IsActive;
            var bRootStateDisconnected = !bRootStateActive && !bRootStateStandby;
            var bRootStateError = rootInfo.IsError;
            var bRootPtzLinked = false;

            var bStateConnected = StatesToShow.HasFlag(DeviceStates.connected);
            var bStateStandby = StatesToShow.HasFlag(DeviceStates.standby);
            var bStateDisconnected = StatesToShow.HasFlag(DeviceStates.disconnected);
            var bStateDisabled = StatesToShow.HasFlag(DeviceStates.disabled);
            var bStateRecording = StatesToShow.HasFlag(DeviceStates.recordedData);
            var bStatePtzLinked = StatesToShow.HasFlag(DeviceStates.ptzLinked);
            var bStateAppearanceSearch = StatesToShow.HasFlag(DeviceStates.appearanceSearch);
            var bStateFacetSearch = StatesToShow.HasFlag(DeviceStates.facetSearch);
            var bStateConnectedPresenceDetector = StatesToShow.HasFlag(DeviceStates.connectedPresenceDetector);
            var bStateHardError = StatesToShow.HasFlag(DeviceStates.error);
            var rootType = rootInfo.RootType;

            if (rootType != RootType.Camera && rootType != RootType.Encoder && rootType != RootType.Speaker && rootType != RootType.PresenceDetector && rootType != RootType.IoBoard)
            {
                return false;
            }

            // nReplayCamCount counts every camera-type entity of the root. It decides the
            // error-state results further down in both the root and the entity paths.
            var entities = systemCatalog.GetEntities(rootInfo.Id);
            var nReplayCamCount = 0;
            foreach (var entity in entities)
            {
                if (entity.EntityType == EntityInfoType.camera)
                {
                    nReplayCamCount++;
                }
            }

            // The root-only path first applies SystemTreeOps.IsRootVisible with EntitiesToShow. It
            // then derives two root-level facts from the entities: whether any camera has recorded
            // data, and whether any enabled PTZ entity has a controlling camera.
            if (entityInfo == null)
            {
                // root only - do a quick validation & return
                if (!SystemTreeOps.IsRootVisible(rootInfo, EntitiesToShow))
                {
                    return false;
                }

                var bIsRootRecordingData = false;
                var hasLinkedPtz = false;
                foreach (var entity in entities)
                {
                    if (entity.EntityType == EntityInfoType.camera)
                    {
                        var camera = entity as EntityInfoCamera;
                        if (camera != null && camera.HasRecordedData)
                        {
                            bIsRootRecordingData = true;
                        }
                    }
                    else if (entity.EntityType == EntityInfoType.ptz)
                    {
                        var ptzCam = entity as EntityInfoPtz;

                        if (ptzCam != null && ptzCam.IsEnabled && ptzCam.ControllingCameraId != null)
                        {
                            hasLinkedPtz = true;
                        }
                    }
                }

                // When the error state is requested, the root has recorded data and recordedData
                // is requested, the result depends only on the camera count: the root is shown
                // only when it has no camera entities. Otherwise the error branch is the normal
                // state match with errored roots added as one more way to match.
                if (bStateHardError)
                {
                    if (bIsRootRecordingData && bStateRecording)
                    {
                        // Because deleted cameras still show up as children of their "alive" counterpart, and showing them looks ugly for the site tree
                        // we should filter the camera, but still allow the parents camera server to show, because it has recorded data
                        return !(nReplayCamCount > 0); // internal/private camera (has replay attached)
                    }
                    return (bRootStateActive && bStateConnected)
                        || (bRootStateStandby && bStateStandby)
                        || (bRootStateDisconnected && bStateDisconnected)
                        || (bIsRootRecordingData && bStateRecording)
                        || (hasLinkedPtz && bStatePtzLinked)
                        || (bRootStateError && bStateHardError)
                        || (bRootStateActive && bStateConnectedPresenceDetector && rootInfo.RootType == RootType.PresenceDetector);
                }

                return (bRootStateActive && bStateConnected)
                    || (bRootStateStandby && bStateStandby)
                    || (bRootStateDisconnected && bStateDisconnected)
                    || (bIsRootRecordingData && bStateRecording)
                    || (hasLinkedPtz && bStatePtzLinked)
                    || (bRootStateActive && bStateConnectedPresenceDetector && rootInfo.RootType == RootType.PresenceDetector);
            }

            // The device filter is tested against the entity's own id, so while DevicesToShow is
            // set only the listed entities pass, whichever root they belong to.
            if (m_bFilteredDevices && !m_uniqueDevicesToShow.Contains(entityInfo.Id))
            {
                return false;
            }

            var bEntityRecordsData = false;
            bool bEntityAppearanceSearch = false;
            bool bEntityFacetSearch = false;

            // Each entity type must be enabled in EntitiesToShow, and any type not listed in the
            // switch is hidden. Only cameras derive the recorded-data, search and PTZ-link facts,
            // so for other types those state flags never make them visible.
            switch (entityInfo.EntityType)
            {
                case EntityInfoType.camera:
                    if (!EntitiesToShow.HasFlag(EntityTypes.camera))
                    {
                        return false;
                    }
                    var camera = entityInfo as EntityInfoCamera;
                    if (camera == null)
                    {
                        return false;
                    }

                    bEntityRecordsData = camera.HasRecordedData;
                    // Search support is true either when it is forced by configuration (read once
                    // at construction) or when the camera supports the Person or Facet appearance
                    // data type.
                    bEntityAppearanceSearch = k_shouldForceAppearanceSearch || DeviceOps.CheckCameraSupportsSearchType(camera, AppearanceDataTypeFlags.Person);
                    bEntityFacetSearch = k_shouldForceFacetSearch || DeviceOps.CheckCameraSupportsSearchType(camera, AppearanceDataTypeFlags.Facet);

                    // A camera counts as PTZ-linked when some enabled PTZ entity on the same root
                    // names it as its controlling camera. The lookup is only done when ptzLinked
                    // is among the requested states, and it stops at the first match.
                    if (bStatePtzLinked)
                    {
                        var entityList = systemCatalog.GetEntities(rootInfo.Id);
                        foreach (var entity in entityList)
                        {
                            if (entity is EntityInfoPtz)
                            {
                                var ptzCam = entity as EntityInfoPtz;
                                if (ptzCam != null && ptzCam.IsEnabled && ptzCam.ControllingCameraId == entityInfo.Id)
                                {
                                    bRootPtzLinked = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case EntityInfoType.digitalInput:
                    if (!EntitiesToShow.HasFlag(EntityTypes.digitalInput))
                    {
                        return false;
                    }
                    break;
                case EntityInfoType.digitalOutput:
                    if (!EntitiesToShow.HasFlag(EntityTypes.digitalOutput))
                    {
                        return false;
                    }
                    break;
                case EntityInfoType.speaker:
                    if (!EntitiesToShow.HasFlag(EntityTypes.speaker))
                    {
                        return false;
                    }
                    break;
                case EntityInfoType.analyticChannel:
                    if (!EntitiesToShow.HasFlag(EntityTypes.analyticChannel))
                    {
                        return false;
                    }
                    break;
                case EntityInfoType.presenceDetector:
                    if (!EntitiesToShow.HasFlag(EntityTypes.presenceDetector))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            var bEntityIsEnabled = entityInfo.IsEnabled;
            // Disabled entities appear only through the disabled state, and only while their root
            // is active or on standby. Recorded data, appearance search and facet search all
            // require recorded data, so a camera that supports search but has no recordings is not
            // shown by those flags. Example: with StatesToShow set to connected, an active root
            // and an enabled entity, the first term alone gives true.
            var bShowEntity =
                    (bRootStateActive && bEntityIsEnabled && bStateConnected)
                    || (bRootStateDisconnected && bEntityIsEnabled && bStateDisconnected)
                    || (bRootStateStandby && bEntityIsEnabled && bStateStandby)
                    || (bEntityRecordsData && bStateRecording)
                    || ((bRootStateActive || bRootStateStandby) && !bEntityIsEnabled && bStateDisabled)
                    || (bRootPtzLinked && (bRootStateActive || bRootStateStandby) && bEntityIsEnabled && bStatePtzLinked)
                    || (bEntityAppearanceSearch && bEntityRecordsData && bStateAppearanceSearch)
                    || (bEntityFacetSearch && bEntityRecordsData && bStateFacetSearch)
                    || (bRootStateActive && bStateConnectedPresenceDetector && entityInfo.EntityType == EntityInfoType.presenceDetector);

            // When the error state is requested on an errored root, the computed match is replaced
            // by whether the root has exactly one camera entity, unless the entity has recorded
            // data and recordedData is requested. Example: an errored root with two cameras hides
            // all its entities; with one camera it shows them.
            if (bStateHardError && bRootStateError && !(bEntityRecordsData && bStateRecording))
            {
                return nReplayCamCount == 1;
            }
            return bShowEntity;
        }

        /// <summary>
        /// Access-control objects are hidden entirely while a server or device filter is active, or
        /// while ShowAccessControlRoots is off. The root status must be a concrete
        /// AccessControlRootStatus because it is cast to read IsConnected, and the cast happens
        /// before the entity is considered.
        /// </summary>
        public bool ShouldShowAccessControlObject(IAccessControlRootStatus rootStatus, IAccessControlEntityStatus entityStatus)
        {
            var systemCatalog = GuiManager.Instance.SystemCatalog;
            if (rootStatus == null)
            {
                return false;
            }

            if (ServerToShow != null || DevicesToShow.Any())
            {
                return false;
            }

            if (!ShowAccessControlRoots)
            {
                return false;
            }

            var bIsRootDisconnected = !((AccessControlRootStatus)rootStatus).IsConnected;

            if (AccessControlRootToShow != null && AccessControlRootToShow != rootStatus.Id)
            {
                return false;
            }

            // A root on its own is shown when any access-control entity type is requested.
            // Connected roots then always pass, while disconnected roots also need
            // ShowErroredAccessControlRoots.
            if (entityStatus == null)
            {
                if (!EntitiesToShow.HasFlag(EntityTypes.accessControlRoot) && !EntitiesToShow.HasFlag(EntityTypes.door)
                    && !EntitiesToShow.HasFlag(EntityTypes.accessControlInput) && !EntitiesToShow.HasFlag(EntityTypes.accessControlPanel)
                    && !EntitiesToShow.HasFlag(EntityTypes.accessControlSubpanel))
                {
                    return false;
                }

                if (bIsRootDisconnected && ShowErroredAccessControlRoots || !bIsRootDisconnected)
                {
                    return true;
                }

                return false;
            }

            // Entities use the flattened rules only in the Flattened view; every other ViewType
            // falls back to the physical rules.
            if (ViewType != SystemViewType.Flattened)
            {
                return ShouldShowAccessControlNodeEntityInPhysicalView_(entityStatus);
            }
            return ShouldShowAccessControlNodeEntityInFlattenedView_(entityStatus);
        }

        /// <summary>
        /// In the physical tree, panels and sub-panels act as containers, so they are shown when
        /// the children they hold are requested: a panel when doors or inputs are requested, a
        /// sub-panel when inputs are. Unknown entity types are hidden.
        /// </summary>
        private bool ShouldShowAccessControlNodeEntityInPhysicalView_(IAccessControlEntityStatus entityStatus)
        {
            switch (entityStatus.EntityType)
            {
                case AccessControlEntityStatusType.door:
                    if (!EntitiesToShow.HasFlag(EntityTypes.door))
                    {
                        return false;
                    }
                    break;
                case AccessControlEntityStatusType.input:
                    if (!EntitiesToShow.HasFlag(EntityTypes.accessControlInput))
                    {
                        return false;
                    }
                    break;
                case AccessControlEntityStatusType.panel:
                    if (!(EntitiesToShow.HasFlag(EntityTypes.door) || EntitiesToShow.HasFlag(EntityTypes.accessControlInput)))
                    {
                        return false;
                    }
                    break;
                case AccessControlEntityStatusType.subPanel:
                    if (!EntitiesToShow.HasFlag(EntityTypes.accessControlInput))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// In the flattened view, panels and sub-panels appear as items of their own, so each one
        /// needs its own EntityTypes flag. Unknown entity types are hidden here as well.
        /// </summary>
        private bool ShouldShowAccessControlNodeEntityInFlattenedView_(IAccessControlEntityStatus entityStatus)
        {
            switch (entityStatus.EntityType)
            {
                case AccessControlEntityStatusType.door:
                    if (!EntitiesToShow.HasFlag(EntityTypes.door))
                    {
                        return false;
                    }
                    break;
                case AccessControlEntityStatusType.input:
                    if (!EntitiesToShow.HasFlag(EntityTypes.accessControlInput))
                    {
                        return false;
                    }

                    break;
                case AccessControlEntityStatusType.panel:
                    if (!EntitiesToShow.HasFlag(EntityTypes.accessControlPanel))
                    {
                        return false;
                    }
                    break;
                case AccessControlEntityStatusType.subPanel:
                    if (!EntitiesToShow.HasFlag(EntityTypes.accessControlSubpanel))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A text source is shown only when the textSource entity type is requested and the user
        /// may view live video from at least one linked camera. With no linked cameras it is always
        /// hidden. The loop stops at the first camera that grants the privilege.
        /// </summary>
        public bool ShouldShowTextSource(TextSourceInfo textSource)
        {
            if (textSource == null)
            {
                return false;
            }

            if (!EntitiesToShow.HasFlag(EntityTypes.textSource))
            {
                return false;
            }

            var state = textSource.State;

            // Connected and Connecting count as active. The recordedData flag matches only
            // Disconnecting and Disconnected, while the disconnected flag matches every state that
            // is not active. Any other TextSourceState value can therefore be shown only through
            // the disconnected flag.
            var bRootStateActive = state == TextSourceState.Connected || state == TextSourceState.Connecting;
            var bRootStateDisconnected = state == TextSourceState.Disconnecting || state == TextSourceState.Disconnected;

            var bRootStateDisconnected2 = !bRootStateActive;

            var bStateConnected = StatesToShow.HasFlag(DeviceStates.connected);
            var bStateDisconnected = StatesToShow.HasFlag(DeviceStates.disconnected);
            var bStateRecording = StatesToShow.HasFlag(DeviceStates.recordedData);

            var bHasPermissionsToShow = false;
            foreach (var cameraId in textSource.LinkedCameras)
            {
                bHasPermissionsToShow = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewLiveVideo, cameraId);
                if (bHasPermissionsToShow)
                {
                    break;
                }
            }

            return bHasPermissionsToShow &&
                   (
                       (bRootStateActive && bStateConnected)
                       || (bRootStateDisconnected && bStateRecording)
                       || (bRootStateDisconnected2 && bStateDisconnected)
                   );
        }

        /// <summary>
        /// Sets the check state of the given objects
        /// </summary>
        public void SetCheckedObjects(IEnumerable<Gid> checkedObjects, bool bCheckState, bool isCheckedByUser = false)
        {
            // A null or empty input returns before the try block, so BulkCheckChanged is not
            // raised for it.
            if (checkedObjects == null || !checkedObjects.Any())
            {
                return;
            }

            // While the tree is loading, nothing is applied: each gid is recorded with the
            // requested state and replayed when IsTreeLoading turns false. TryAdd keeps the first
            // state cached for a gid, so a later request for the same gid during the same load is
            // ignored.
            if (m_isTreeLoading)
            {
                checkedObjects.ToList().ForEach(item => m_cachedCheckedObjects.TryAdd(item, bCheckState));
                return;
            }

            // In single-object modes a check sets only one gid; unchecks go through the loop
            // below. Configurable mode takes the first access-control gid, the other mode takes
            // the first gid.
            if (bCheckState && (SingleObjectCheckMode == SingleObjectCheckModes.SingleObject || SingleObjectCheckMode == SingleObjectCheckModes.SingleAccessControlObject))
            {
                var singleItemToCheck = SingleObjectCheckMode == SingleObjectCheckModes.SingleAccessControlObject ? checkedObjects.FirstOrDefault(item => item is AccessControlGid) : checkedObjects.FirstOrDefault();
                // Nothing happens when the chosen gid is already checked or has no registered node
                // yet. Unlike the general path below, a gid without a node is not queued for
                // later. This path also returns before the try block, so BulkCheckChanged is not
                // raised.
                if (singleItemToCheck == null || m_checkedObjects.Contains(singleItemToCheck))
                {
                    return;
                }

                TreeNode treeNode;
                if (m_treeNodes.TryGetValue(singleItemToCheck, out treeNode))
                {
                    ChangeNodeStateToChecked_(treeNode);
                }
                return;
            }

            try
            {
                // The failover setting is read live on each call here, unlike the flags cached at
                // construction.
                var bSyncDuplicates = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.SeamlessFailoverEnabled);

                // The input is copied once with ToList, so it is enumerated a single time even
                // when it is a lazy query such as the one CheckAllNodes_ passes in.
                foreach (var gid in checkedObjects.ToList())
                {
                    TreeNode treeNode;
                    if (m_treeNodes.TryGetValue(gid, out treeNode))
                    {
                        if (bCheckState)
                        {
                            if (!m_checkedObjects.Contains(treeNode.Gid))
                            {
                                ChangeNodeStateToChecked_(treeNode);

                                // In SingleDevice mode with failover on, the duplicates of the
                                // newly checked device are synced, and every other checked gid
                                // that has a node is unchecked. That leaves the device and its
                                // synced duplicates checked.
                                if (bSyncDuplicates && SingleObjectCheckMode == SingleObjectCheckModes.SingleDevice)
                                {
                                    // We should uncheck other nodes that were synced by us previously.
                                    var devices = SyncDuplicates_(treeNode.Gid, true, IsExport_());
                                    ClearCheckedObjects(devices);
                                }
                            }
                        }
                        else
                        {
                            // Unchecks pass isCheckedByUser through. A gid without a node is
                            // ignored when unchecking, while a check for such a gid is queued
                            // below.
                            UncheckObject_(treeNode, isCheckedByUser);
                        }
                    }

                    else if (bCheckState)
                    {
                        // Delay to check this node->after the visible tree node is created,
                        m_checkedObjects.Add(gid);
                    }
                }

                // In SingleServer mode, the checked gids are grouped by server in m_checkedObjects
                // sort order, and gids with no server are ignored. The loop unchecks server nodes
                // for groups 1 through Count-2 and leaves the first and last groups alone. With 4
                // groups, indices 1 and 2 are unchecked; with 2 groups the loop does not run.
                if (SingleObjectCheckMode == SingleObjectCheckModes.SingleServer)
                {
                    var groupedCheckedServers = m_checkedObjects.GroupBy(gid => GetServerGid_(gid)).Where(item => item.Key != null);
                    if (groupedCheckedServers.Count() > 1)
                    {
                        for (int i = 1; i < groupedCheckedServers.Count() - 1; i++)
                        {
                            var server = groupedCheckedServers.ElementAt(i).Key;
                            TreeNode serverNode;
                            if (m_treeNodes.TryGetValue(server, out serverNode))
                            {
                                serverNode.SetCheckedState(false, true, true, isCheckedByUser);
                            }
                        }
                    }
                    return;

                }
                else if (SingleObjectCheckMode == SingleObjectCheckModes.SingleCluster)
                {
                    // SingleCluster mode does the same by cluster gid. With 3 cluster groups, only
                    // index 1 is unchecked, and its node is unchecked with the last flag false
                    // rather than isCheckedByUser.
                    var groupedCheckedSites = m_checkedObjects.GroupBy(gid => gid.ToClusterGid).Where(item => item.Key != null);
                    if (groupedCheckedSites.Count() > 1)
                    {
                        // Anything checked before the last 2 will be dealt with by explicit sub-node logic
                        for (int i = 1; i < groupedCheckedSites.Count() - 1; i++)
                        {
                            var clusterGid = groupedCheckedSites.ElementAt(i).Key;
                            TreeNode siteNode;
                            if (m_treeNodes.TryGetValue(clusterGid, out siteNode))
                            {
                                siteNode.SetCheckedState(false, true, true, false);
                            }
                        }
                    }
                    return;
                }
            }

            finally
            {
                // Runs on every exit from the try block, including the returns in the
                // single-server and single-cluster branches, so listeners get one BulkCheckChanged
                // per call that reaches the general path.
                m_IsBulkChecking = false;
                BulkCheckChanged?.Invoke();
            }
        }

        /// <summary>
        /// Maps device, text-source and server gids to their server; any other gid yields null,
        /// which the SingleServer grouping filters out.
        /// </summary>
        private ServerGid GetServerGid_(Gid gid)
        {
            ServerGid serverGid = null;
            if (gid is DeviceGid deviceGid)
            {
                serverGid = deviceGid.ToServerGid;
            }
            else if (gid is TextSourceGid textSourceGid)
            {
                serverGid = textSourceGid.ToServerGid;
            }
            else if (gid is ServerGid gid1)
            {
                serverGid = gid1;
            }

            return serverGid;
        }

        /// <summary>
        /// Mirrors the check state of gid onto other nodes of the same physical device in the same
        /// cluster. It returns gid plus every gid it changed, and callers pass that to
        /// ClearCheckedObjects as the set to keep. The direction follows whether gid is currently
        /// in m_checkedObjects. bIncludeVisible and bIncludeHidden choose which duplicate nodes are
        /// considered, based on their IsVisible flag.
        /// </summary>
        private IEnumerable<Gid> SyncDuplicates_(Gid gid, bool bIncludeVisible , bool bIncludeHidden)
        {
            List<Gid> syncedGids = new List<Gid> { gid };

            // Nothing is synced unless hidden duplicates are included, or visible ones are
            // included and DuplicateDevicesCheckboxBehaviour is SyncDuplicatesOnCheck.
            // CheckObject_ includes hidden duplicates only in export mode, while UncheckObject_
            // always includes them, so unchecking always gets past this test.
            if (!bIncludeHidden && !(bIncludeVisible && DuplicateDevicesCheckboxBehaviour == DuplicateDevicesCheckboxBehaviours.SyncDuplicatesOnCheck))
            {
                return syncedGids;
            }

            var deviceGid = gid as DeviceGid;
            if (deviceGid == null)
            {
                return syncedGids;
            }

            var clusterGid = deviceGid.ToClusterGid;

            // The lookup key is the non-replay device id, matching the key RegisterNode used to
            // fill m_deviceTreeNodes.
            var deviceId = deviceGid.ToNonReplayDeviceGid.DeviceIdString;

            if (!m_deviceTreeNodes.ContainsKey(deviceId))
            {
                return syncedGids;
            }

            Action<TreeNode> syncNodeState;
            var bTargetGidIsChecked = m_checkedObjects.Contains(gid);
            if (bTargetGidIsChecked)
            {
                syncNodeState = (TreeNode n) => { syncedGids.Add(n.Gid); ChangeNodeStateToChecked_(n); };
            }
            else
            {
                // Unchecking a duplicate goes through UncheckObject, which calls SyncDuplicates_
                // again for that node. The recursion ends because each unchecked gid is removed
                // from m_checkedObjects first, and nodes already in the target state are skipped.
                syncNodeState = (TreeNode n) => { syncedGids.Add(n.Gid); UncheckObject(n); };
            }

            // The candidates are narrowed by visibility and by matching cluster, then materialised
            // with ToList before any node's state is changed.
            foreach (var node in m_deviceTreeNodes[deviceId].Where(item => (bIncludeVisible && item.IsVisible || bIncludeHidden && !item.IsVisible) && item.Gid.ToClusterGid == clusterGid).ToList())
            {
                var dupDeviceGid = node.Gid as DeviceGid;
                // Skips nodes without a device gid, nodes already in the target state, and the
                // original gid itself.
                if (dupDeviceGid == null || bTargetGidIsChecked == m_checkedObjects.Contains(dupDeviceGid) || dupDeviceGid == deviceGid)
                {
                    continue;
                }

                // The check mode narrows the sync further. SingleServer needs the same server,
                // SingleCluster the same cluster, and SingleDevice syncs only hidden duplicates
                // and only in export mode. None syncs every candidate, and any other mode syncs
                // nothing. Each continue moves to the next node of the foreach, not out of the
                // switch.
                switch (SingleObjectCheckMode)
                {
                    case SingleObjectCheckModes.SingleServer:
                        if (dupDeviceGid.ToServerGid != deviceGid.ToServerGid)
                        {
                            continue;
                        }
                        syncNodeState(node);
                        continue;
                    case SingleObjectCheckModes.SingleCluster:
                        if (dupDeviceGid.ToClusterGid != deviceGid.ToClusterGid)
                        {
                            continue;
                        }
                        syncNodeState(node);
                        continue;
                    case SingleObjectCheckModes.SingleDevice:
                        // check objects that are not visible if we're checking... uncheck them if explorer/video monitor
                        if (node.IsVisible || !IsExport_())
                        {
                            continue;
                        }
                        syncNodeState(node);
                        continue;
                    case SingleObjectCheckModes.None:
                        break;
                    default:
                        continue;
                }

                syncNodeState(node);
            }

            return syncedGids;
        }

        /// <summary>
        /// Export mode is recognised by MinimumPrivileges being ExportVideo. It makes checking
        /// include hidden duplicates and lets SingleDevice mode sync them.
        /// </summary>
        private bool IsExport_()
        {
            return m_minimumPrivileges == Privilege.ExportVideo;
        }

        /// <summary>
        /// Checks object
        /// </summary>
        /// <param name="gid">Specifies the gid of object</param>
        public void CheckObject(Gid gid)
        {
            // A gid with no registered node is ignored here rather than queued, unlike in
            // SetCheckedObjects.
            if (gid == null)
            {
                return;
            }

            if (m_treeNodes.ContainsKey(gid))
            {
                CheckObject_(m_treeNodes[gid]);
            }
        }

        /// <summary>
        /// Checks object
        /// </summary>
        /// <param name="treeNode">TreeNode to check</param>
        public void CheckObject(TreeNode treeNode)
        {
            CheckObject_(treeNode);
        }

        /// <summary>
        /// Checks object
        /// </summary>
        /// <param name="treeNode">TreeNode to check</param>
        public void CheckObject(TreeNode treeNode, bool bCheckedByUser)
        {
            CheckObject_(treeNode, bCheckedByUser);
        }

        /// <summary>
        /// Returns early only when the same gid is already selected and a node is set. A gid whose
        /// node registered after it was first selected therefore still gets its SelectedNode filled
        /// in.
        /// </summary>
        private void SetSelectedObject_(Gid selectionId)
        {
            if (m_selectedNode != null && m_selectedObject == selectionId)
            {
                return;
            }

            m_selectedObject = selectionId;

            // The global selection manager is told only when it does not already hold this gid.
            // OnSelectionChanged_, which reacts to that manager, then finds the value unchanged
            // and does not set it again.
            if (m_bAutoSelect && selectionId != null)
            {
                if (GuiManager.Instance.SelectionManager.IsEmpty || GuiManager.Instance.SelectionManager.SelectedObject == null || GuiManager.Instance.SelectionManager.SelectedObject != selectionId)
                {
                    GuiManager.Instance.SelectionManager.Select(selectionId);
                }
            }

            // SelectedNode is only updated for registered gids, so a null or unknown selection
            // leaves the previous node in place. Both property-change and ObjectSelected
            // notifications are suppressed while the tree is loading or when SendSelectionEvents
            // is off.
            if (selectionId != null && m_treeNodes.ContainsKey(selectionId) && m_selectedNode != m_treeNodes[selectionId])
            {
                m_selectedNode = m_treeNodes[selectionId];
                if (m_bSendSelectionEvents && !IsTreeLoading)
                {
                    RaisePropertyChanged_("SelectedNode");
                }
            }

            // ObjectSelected fires even for a null selection or for a gid without a node.
            if (ObjectSelected != null && m_bSendSelectionEvents && !IsTreeLoading)
            {
                ObjectSelected(selectionId);
            }
        }

        /// <summary>
        /// Adds the gid to m_checkedObjects before touching the node, so any check path re-entered
        /// from SetCheckedState finds it already checked and returns. The node is updated only when
        /// IsChecked is false, so an indeterminate (null) node keeps its look. ObjectChecked and
        /// tracker updates are skipped while the tree is loading.
        /// </summary>
        private void ChangeNodeStateToChecked_(TreeNode treeNode)
        {
            var id = treeNode.Gid;

            m_checkedObjects.Add(id);
            if (treeNode.IsChecked == false)
            {
                treeNode.SetCheckedState(true, true,false,false);
            }

            if (!IsTreeLoading)
            {
                if (!m_IsBulkChecking)
                {
                    ObjectChecked?.Invoke(id, true);
                }
                if (m_activeObjectTracker != null)
                {
                    SetGidActiveState_(treeNode.Gid, true);
                }
            }
        }

        /// <summary>
        /// Checks one node and then enforces SingleObjectCheckMode by unchecking others. devices
        /// holds the gids to keep: just this gid, or this gid and its synced duplicates when the
        /// check came from the user and seamless failover is configured.
        /// </summary>
        private void CheckObject_(TreeNode treeNode, bool bCheckedByUser = false)
        {
            if (m_checkedObjects.Contains(treeNode.Gid))
            {
                return;
            }

            ChangeNodeStateToChecked_(treeNode);
            var gid = treeNode.Gid;

            // We should uncheck other nodes that are synced with this one.
            IEnumerable<Gid> devices = new List<Gid> { gid };
            if (GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.SeamlessFailoverEnabled) && bCheckedByUser)
            {
                devices = SyncDuplicates_(treeNode.Gid, true, IsExport_());
            }

            // SingleDevice, SingleObject and SingleAccessControlObject all clear every checked gid
            // outside devices. SingleServer and SingleCluster instead uncheck nodes outside this
            // item's server or cluster. When the gid has no server or cluster (for example a
            // cluster gid in SingleServer mode), nothing else is unchecked.
            if (SingleObjectCheckMode == SingleObjectCheckModes.SingleDevice)
            {
                ClearCheckedObjects(devices);
                return;
            }
            else if (SingleObjectCheckMode == SingleObjectCheckModes.SingleServer)
            {
                // Same mapping as GetServerGid_: a cluster or access-control gid yields null here,
                // which skips the server pass.
                ServerGid serverGid = null;
                if (gid is DeviceGid deviceGid)
                {
                    serverGid = deviceGid.ToServerGid;
                }
                else if (gid is TextSourceGid textSourceGid)
                {
                    serverGid = textSourceGid.ToServerGid;
                }
                else if (gid is ServerGid gid1)
                {
                    serverGid = gid1;
                }

                if (serverGid != null)
                {
                    UncheckDevicesOnOtherServers_(serverGid, bCheckedByUser);
                    return;
                }
            }
            else if (SingleObjectCheckMode == SingleObjectCheckModes.SingleCluster)
            {
                var clusterGid = gid.ToClusterGid;
                if (clusterGid != null)
                {
                    UncheckDevicesOnOtherClusters_(clusterGid, bCheckedByUser);
                    return;
                }
            }
            else if (SingleObjectCheckMode == SingleObjectCheckModes.SingleObject)
            {
                ClearCheckedObjects(devices);
                return;
            }
            else if (SingleObjectCheckMode == SingleObjectCheckModes.SingleAccessControlObject)
            {
                ClearCheckedObjects(devices);
                return;
            }
        }

        /// <summary>
        /// Unchecks object
        /// </summary>
        /// <param name="gid">Specifies the id of object</param>
        public void UncheckObject(Gid gid)
        {
            if (gid == null)
            {
                return;
            }

            if (m_treeNodes.ContainsKey(gid))
            {
                UncheckObject(m_treeNodes[gid]);
            }
        }

        /// <summary>
        /// Unchecks object
        /// </summary>
        /// <param name="treeNode">TreeNode to uncheck</param>
        public void UncheckObject(TreeNode treeNode)
        {
            UncheckObject_(treeNode, false);
        }

        /// <summary>
        /// Unchecks object
        /// </summary>
        /// <param name="treeNode">TreeNode to uncheck</param>
        public void UncheckObject(TreeNode treeNode, bool bInitiatedByUser)
        {
            UncheckObject_(treeNode, bInitiatedByUser);
        }

        /// <summary>
        /// Reverse of the check path: it removes the gid, clears the node only if it shows checked,
        /// notifies, deactivates, and then unchecks hidden duplicates of the same device under the
        /// rules in SyncDuplicates_. Unlike checking, ObjectChecked is raised here even while the
        /// tree is loading, as long as no bulk check is marked.
        /// </summary>
        private void UncheckObject_(TreeNode treeNode, bool bInitiatedByUser)
        {
            if (!m_checkedObjects.Contains(treeNode.Gid))
            {
                return;
            }

            var gid = treeNode.Gid;

            m_checkedObjects.Remove(gid);
            if (treeNode.IsChecked == true)
            {
                treeNode.SetCheckedState(false, true, false,bInitiatedByUser);
            }

            if (!m_IsBulkChecking)
            {
                ObjectChecked?.Invoke(gid, false);
            }

            if (m_activeObjectTracker != null)
            {
                SetGidActiveState_(treeNode.Gid, false);
            }

            // We should uncheck other nodes that are synced with this one.
            SyncDuplicates_(gid, false, true);
        }

        /// <summary>
        /// Clears checked objects
        /// </summary>
        public void ClearCheckedObjects()
        {
            // Unchecks every checked gid one by one, raising ObjectChecked for each.
            ClearCheckedObjects(null);
        }

        /// <summary>
        /// Clears and sets checked objects
        /// This clear and set pauses the tracker
        /// </summary>
        /// <param name="objectList">List of IDs to select</param>
        public void ClearAndSetCheckedObjects(IEnumerable<Gid> objectList)
        {
            // The tracker stays paused across both steps, so the clear and the new checks happen
            // inside one pause rather than two.
            if (m_activeObjectTracker != null)
            {
                using (new ActiveObjectTrackerPause(m_activeObjectTracker))
                {
                    ClearCheckedObjects();
                    SetCheckedObjects(objectList, true);
                }
            }
            else
            {
                ClearCheckedObjects();
                SetCheckedObjects(objectList, true);
            }
        }

        /// <summary>
        /// Clears checked objects
        /// </summary>
        public void ClearCheckedObjects(IEnumerable<Gid> gidsToExclude)
        {
            List<Gid> clearedItems;
            if (gidsToExclude != null)
            {
                // Except yields the distinct checked gids that are not in gidsToExclude. The
                // result is copied to a list because UncheckObject removes entries from
                // m_checkedObjects while the loop runs.
                clearedItems = m_checkedObjects.Except(gidsToExclude).ToList();
            }
            else
            {
                clearedItems = new List<Gid>(m_checkedObjects);
            }

            if (m_activeObjectTracker != null)
            {
                using (new ActiveObjectTrackerPause(m_activeObjectTracker))
                {
                    foreach (var gid in clearedItems)
                    {
                        // Goes through the gid overload, so a checked gid without a registered
                        // node is skipped and stays in m_checkedObjects.
                        UncheckObject(gid);
                    }
                }
            }
            else
            {
                foreach (var gid in clearedItems)
                {
                    UncheckObject(gid);
                }
            }
        }

        /// <summary>
        /// Returns true when the device itself, or any of its entities, is in DevicesToShow.
        /// Example: a filter listing only one camera entity of an encoder makes the encoder report
        /// true.
        /// </summary>
        public bool IsFilteredOnDevice(DeviceGid deviceId)
        {
            var bFilteringOnDevice = m_uniqueDevicesToShow.Contains(deviceId);
            if (!bFilteringOnDevice && GuiManager.Instance.SystemCatalog.GetEntities(deviceId).Any(entityInfo => m_uniqueDevicesToShow.Contains(entityInfo.Id)))
            {
                return true;
            }
            return bFilteringOnDevice;
        }

        /// <summary>
        /// Enable or disable showing of context menus in the System Tree
        /// </summary>
        public bool ShowContextMenus
        {
            get
            {
                return m_bShowContextMenus;
            }
            set
            {
                if (m_bShowContextMenus == value)
                {
                    return;
                }
                m_bShowContextMenus = value;
                // Like every setter that calls SendStatusChangedEvent, a real change unchecks all
                // checked objects before StateChanged is raised.
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Controls whether changing SingleObjectCheckMode clears the checks and raises
        /// StateChanged; it defaults to false.
        /// </summary>
        public bool ShouldRefreshOnCheckModeUpdated { get; set; }

        /// <summary>
        /// Get/Set how many objects may be checked at once
        /// </summary>
        public SingleObjectCheckModes SingleObjectCheckMode
        {
            get
            {
                return m_singleObjectCheckModes;
            }
            set
            {
                if (m_singleObjectCheckModes == value)
                {
                    return;
                }
                // Without the refresh flag, the new mode applies only to later checks, and objects
                // already checked stay checked.
                m_singleObjectCheckModes = value;
                if (ShouldRefreshOnCheckModeUpdated)
                {
                    SendStatusChangedEvent();
                }
            }
        }

        /// <summary>
        /// Get/Set hierarchical checkbox behavior
        /// </summary>
        public HierarchicalCheckboxBehaviours HierarchicalCheckboxBehaviour
        {
            get
            {
                return m_bHierarchicalCheckboxBehaviour;
            }
            set
            {
                if (m_bHierarchicalCheckboxBehaviour == value)
                {
                    return;
                }

                // The behaviour is read when nodes register and are checked there, so it shapes
                // later checks. The current checks are cleared through SendStatusChangedEvent.
                m_bHierarchicalCheckboxBehaviour = value;
                SendStatusChangedEvent();
            }
        }

        public DuplicateDevicesCheckboxBehaviours DuplicateDevicesCheckboxBehaviour
        {
            get
            {
                return m_bDuplicateDevicesCheckboxBehaviour;
            }
            set
            {
                if (m_bDuplicateDevicesCheckboxBehaviour == value)
                {
                    return;
                }

                // SyncDuplicates_ reads this value on each call, so the new value applies to the
                // next check; the current checks are cleared meanwhile.
                m_bDuplicateDevicesCheckboxBehaviour = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable drag and drop of items in the System Tree
        /// </summary>
        public bool ItemsDraggable
        {
            get
            {
                return m_bItemsDraggable;
            }
            set
            {
                if (m_bItemsDraggable == value)
                {
                    return;
                }
                m_bItemsDraggable = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable auto selection of entities in the entity browser. ie, does the selection manager receive the selection
        /// </summary>
        public bool AutoSelect
        {
            get
            {
                return m_bAutoSelect;
            }
            set
            {
                if (m_bAutoSelect == value)
                {
                    return;
                }
                // Changing this raises no event and does not resync with the selection manager; it
                // only gates later selection handling and the automatic check on registration.
                m_bAutoSelect = value;
            }
        }

        public bool IsSelectAllChecked
        {
            get
            {
                return m_bIsSelectAllChecked;
            }
            set
            {
                // Turning select-all on first snapshots the current checks, then checks every
                // registered node through SetCheckedObjects, so single-object modes and loading
                // caching still apply. Turning it off unchecks everything and re-checks the
                // snapshot. While it is on, RegisterNode also checks every newly registered node.
                SetValue_(ref m_bIsSelectAllChecked, value, () => IsSelectAllChecked);
                if (m_bIsSelectAllChecked)
                {
                    m_previousCheckedObjects = m_checkedObjects.ToList();
                    CheckAllNodes_();
                }
                else if (!m_bIsSelectAllChecked)
                {
                    RevertCheckAllNodes_();
                }
            }
        }

        public bool ShowOnlyAccessControlRoot
        {
            get
            {
                return m_bShowOnlyAccessControlRoot;
            }
            set
            {
                SetValue_(ref m_bShowOnlyAccessControlRoot, value, () => ShowOnlyAccessControlRoot);
            }
        }

        private void CheckAllNodes_()
        {
            // Uses the gids of the nodes registered at the moment of the call; nodes registering
            // later are checked through ShouldCheckObject_ instead.
            SetCheckedObjects(m_treeNodes.Values.Select(n => n.Gid), true);
        }

        private void RevertCheckAllNodes_()
        {
            ClearCheckedObjects();
            SetCheckedObjects(m_previousCheckedObjects, true);
        }
        
        public bool CheckSelectionOnInitialization
        {
            get
            {
                return m_bCheckSelectionOnInit;
            }
            set
            {
                // Read only by ShouldCheckObject_, so it affects nodes registered after it is set.
                m_bCheckSelectionOnInit = value;
            }
        }

        /// <summary>
        /// Show preview image of camera on mouse over
        /// </summary>
        public bool ShowImagePreview
        {
            get
            {
                return m_bShowImagePreview;
            }
            set
            {
                m_bShowImagePreview = value;
            }
        }
        

        /// <summary>
        /// Enable or disable showing of status decorations in the System Tree
        /// </summary>
        public bool ShowStatusDecorations
        {
            get
            {
                return m_bShowStatusDecorations;
            }
            set
            {
                if (m_bShowStatusDecorations == value)
                {
                    return;
                }
                m_bShowStatusDecorations = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable showing of unauthenticated servers in the System Tree
        /// </summary>
        public bool ShowUnauthenticatedServers
        {
            get
            {
                return m_bShowUnauthenticatedServers;
            }
            set
            {
                if (m_bShowUnauthenticatedServers == value)
                {
                    return;
                }
                m_bShowUnauthenticatedServers = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable showing of unauthenticated clusters in the System Tree
        /// </summary>
        public bool ShowUnauthenticatedClusters
        {
            get
            {
                return m_bShowUnauthenticatedClusters;
            }
            set
            {
                if (m_bShowUnauthenticatedClusters == value)
                {
                    return;
                }
                m_bShowUnauthenticatedClusters = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable showing of errored servers in the System Tree
        /// </summary>
        public bool ShowErroredServers
        {
            get
            {
                return m_bShowErroredServers;
            }
            set
            {
                if (m_bShowErroredServers == value)
                {
                    return;
                }
                m_bShowErroredServers = value;
                SendStatusChangedEvent();
            }
        }

        public bool ShowErroredAccessControlRoots
        {
            get
            {
                return m_bShowErroredAccessControlRoots;
            }
            set
            {
                if (m_bShowErroredAccessControlRoots == value)
                {
                    return;
                }
                m_bShowErroredAccessControlRoots = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable showing of servers in the System Tree
        /// </summary>
        public bool ShowServers
        {
            get
            {
                return m_bShowServers;
            }
            set
            {
                if (m_bShowServers == value)
                {
                    return;
                }
                m_bShowServers = value;
                // Turning servers off hides every server in ShouldShowServer, whatever the other
                // server filters say.
                SendStatusChangedEvent();
            }
        }

        public bool ShowAccessControlRoots
        {
            get
            {
                return m_bShowAccessControlRoots;
            }
            set
            {
                if (m_bShowAccessControlRoots == value)
                {
                    return;
                }
                m_bShowAccessControlRoots = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable showing of storageless servers in the System Tree
        /// </summary>
        public bool ShowStoragelessServers
        {
            get
            {
                return m_bShowStoragelessServers;
            }
            set
            {
                if (m_bShowStoragelessServers == value)
                {
                    return;
                }
                m_bShowStoragelessServers = value;
                SendStatusChangedEvent();
            }
        }

        public bool ShowCheckBoxes
        {
            get
            {
                return m_bShowCheckBoxes;
            }
            set
            {
                if (m_bShowCheckBoxes == value)
                {
                    return;
                }
                m_bShowCheckBoxes = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Enable or disable combine server and device node for single-entity devices in the System Tree
        /// </summary>
        public bool MergeSingleEntityDevices
        {
            get
            {
                return m_bMergeSingleEntityDevices;
            }
            set
            {
                if (m_bMergeSingleEntityDevices == value)
                {
                    return;
                }
                m_bMergeSingleEntityDevices = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Are we showing by device only?
        /// </summary>
        public bool IsFilteredOnDevices
        {
            // True only while DevicesToShow holds at least one gid.
            get { return m_bFilteredDevices; }
        }

        /// <summary>
        /// Highlight active items
        /// </summary>
        public bool HighlightActiveObjects
        {
            get
            {
                return m_bHighlightActiveObjects;
            }
            set
            {
                m_bHighlightActiveObjects = value;
            }
        }

        /// <summary>
        /// Activate checked items
        /// </summary>
        public bool ActivateCheckedObjects
        {
            get
            {
                return m_bActivateCheckedObjects;
            }
            set
            {
                if (m_bActivateCheckedObjects == value)
                {
                    return;
                }
                m_bActivateCheckedObjects = value;
                // Pushes the new flag to the tracker for every checked gid, marking each one
                // active or inactive under ObjectActivationType.
                UpdateActiveObjects_();
            }
        }

        public bool AddToPanelOnDoubleClick
        {
            get
            {
                return m_bAddToPanelOnDoubleClick;
            }
            set
            {
                m_bAddToPanelOnDoubleClick = value;
            }
        }

        public bool AllowMouseDoubleClickActions
        {
            get
            {
                return m_bAllowMouseDoubleClickActions;
            }
            set
            {
                m_bAllowMouseDoubleClickActions = value;
            }
        }

        /// <summary>
        /// Allow sitegroup editing
        /// </summary>
        public bool SiteGroupEditable
        {
            get
            {
                return m_bSiteGroupEditable;
            }
            set
            {
                m_bSiteGroupEditable = value;
            }
        }

        /// <summary>
        /// Gets/Sets device states to show in the entity browser
        /// </summary>
        public DeviceStates StatesToShow
        {
            get
            {
                return m_showStates;
            }
            set
            {
                if (m_showStates == value)
                {
                    return;
                }
                // The flags combine: ShouldShowDevice and ShouldShowTextSource show an item when
                // any requested state matches it.
                m_showStates = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Gets/Sets entity types to show in the entity browser
        /// </summary>
        public EntityTypes EntitiesToShow
        {
            get
            {
                return m_showEntityTypes;
            }
            set
            {
                if (m_showEntityTypes == value)
                {
                    return;
                }
                m_showEntityTypes = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Gets/Sets the server to show in the entity browser. If null then show all servers
        /// </summary>
        public ServerGid ServerToShow
        {
            get
            {
                return m_serverToShow;
            }
            set
            {
                if (m_serverToShow == value)
                {
                    return;
                }
                // Besides filtering servers, a non-null value hides clusters that do not contain
                // this server and hides all access-control objects.
                m_serverToShow = value;
                SendStatusChangedEvent();
            }
        }

        public AccessControlGid AccessControlRootToShow
        {
            get
            {
                return m_accessControlRootToShow;
            }
            set
            {
                if (m_accessControlRootToShow == value)
                {
                    return;
                }
                // When set, ShouldShowAccessControlObject hides every access-control root and
                // entity whose root status id differs from it.
                m_accessControlRootToShow = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Gets/Sets the cluster to show in the entity browser. If null then show all clusters
        /// </summary>
        public ClusterGid ClusterToShow
        {
            get
            {
                return m_clusterToShow;
            }
            set
            {
                if (m_clusterToShow == value)
                {
                    return;
                }
                m_clusterToShow = value;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Compares the two lists as sets: null and empty count as equal, and duplicates and order
        /// are ignored. Example: [A, B, A] against [B, A] counts as the same, so the setter returns
        /// without clearing checks; null against a non-empty list counts as different.
        /// </summary>
        private bool AreListsTheSame_<T>(IEnumerable<T> original, IEnumerable<T> updated) where T : Gid
        {
            var removedEmptyOriginal = original == null || !original.Any();
            var removedEmptyUpdated = updated == null || !updated.Any();
            if (removedEmptyOriginal && removedEmptyUpdated)
            {
                return true;
            }

            if (original != null && updated != null)
            {
                return original.Distinct().OrderBy(t => t).SequenceEqual(updated.Distinct().OrderBy(t => t));
            }

            return false;
        }

        /// <summary>
        /// Get/Set a list of devices to show in the entity browser. If null/empty then show all devices.
        /// </summary>
        public IEnumerable<DeviceGid> DevicesToShow
        {
            get
            {
                return m_uniqueDevicesToShow;
            }
            set
            {
                // An unchanged list is ignored. Otherwise the filter set is refilled, filtering
                // turns on only if the set ends up non-empty, and all checks are cleared through
                // SendStatusChangedEvent. The getter returns the live SortedSet rather than a
                // copy.
                if (AreListsTheSame_(m_uniqueDevicesToShow, value))
                {
                    return;
                }

                m_uniqueDevicesToShow.Clear();
                if (value == null)
                {
                    m_bFilteredDevices = false;
                    SendStatusChangedEvent();
                    return;
                }
                foreach (var device in value)
                {
                    m_uniqueDevicesToShow.Add(device);
                }

                m_bFilteredDevices = m_uniqueDevicesToShow.Count > 0;
                SendStatusChangedEvent();
            }
        }

        /// <summary>
        /// Get/Set a list of clusters to show in the entity browser. If null/empty then show all clusters.
        /// </summary>
        public IEnumerable<ClusterGid> ClustersToShow
        {
            get
            {
                return m_uniqueClustersToShow;
            }
            set
            {
                // Same flow as DevicesToShow, for clusters; an empty or null list turns cluster
                // filtering off.
                if (AreListsTheSame_(m_uniqueClustersToShow, value))
                {
                    return;
                }

                m_uniqueClustersToShow.Clear();
                if (value == null)
                {
                    m_bFilteredClusters = false;
                    SendStatusChangedEvent();
                    return;
                }
                foreach (var cluster in value)
                {
                    m_uniqueClustersToShow.Add(cluster);
                }

                m_bFilteredClusters = m_uniqueClustersToShow.Count > 0;
                SendStatusChangedEvent();
            }
        }
        
        public IEnumerable<Gid> InitiallyCollapsedObjects
        {
            set
            {
                // Only consulted when nodes register, so it collapses nodes registered after it is
                // set and leaves existing ones alone.
                m_initiallyCollapsedObjects = value;
            }
        }

        /// <summary>
        /// Gets/Sets the selected object
        /// </summary>
        public Gid SelectedObject
        {
            get
            {
                return m_selectedObject;
            }
            set
            {
                SetSelectedObject_(value);
            }
        }

        /// <summary>
        ///  Gets/Sets currently selected node
        /// </summary>
        public TreeNode SelectedNode
        {
            get
            {
                return m_selectedNode;
            }
            // Raises the property change itself, even while loading, and then syncs
            // SelectedObject. SetSelectedObject_ then finds m_selectedNode already equal and does
            // not raise it again. Setting null deselects the object and raises ObjectSelected with
            // null.
            set
            {
                if (m_selectedNode == value)
                {
                    return;
                }
                m_selectedNode = value;
                RaisePropertyChanged_("SelectedNode");

                Gid selectedObject = null;
                if (m_selectedNode != null)
                {
                    selectedObject = m_selectedNode.Gid;
                }
                if (m_selectedObject != selectedObject)
                {
                    SetSelectedObject_(selectedObject);
                }
            }
        }

        /// <summary>
        ///  Gets checked objects
        /// </summary>
        public IEnumerable<Gid> CheckedObjects
        {
            get
            {
                // Returns the live sorted set, not a copy, in Gid sort order.
                return m_checkedObjects;
            }
        }

        public IEnumerable<Gid> InitializedCheckedObjects
        {
            get
            {
                return m_initializedCheckedObjects;
            }
            set
            {
                // Read by ShouldCheckObject_ while nodes register, and merged into the checks when
                // loading ends, after which it is reset to null.
                m_initializedCheckedObjects = value;
            }
        }

        /// <summary>
        /// Gets/Sets if we should send/receive selection change events
        /// </summary>
        public bool SendSelectionEvents
        {
            get
            {
                return m_bSendSelectionEvents;
            }
            set
            {
                // Gates only the outgoing notifications in SetSelectedObject_; incoming selection
                // changes are still followed.
                m_bSendSelectionEvents = value;
            }
        }

        /// <summary>
        /// Gets/Sets active object tracker
        /// </summary>
        public ActiveObjectTracker ActiveObjectTracker
        {
            get
            {
                return m_activeObjectTracker;
            }
            set
            {
                UpdateActiveObjectTracker_(value);
            }
        }


        /// <summary>
        /// Gets/Sets the meaning of active
        /// </summary>
        public TrackingType ObjectActivationType
        {
            get
            {
                return m_bObjectActivationType;
            }
            set
            {
                if (m_bObjectActivationType == value)
                {
                    return;
                }
                m_bObjectActivationType = value;
                // Re-marks the checked gids active under the new type.
                SetCheckedObjectsActive_();
            }
        }

        /// <summary>
        /// Wraps the updates in BeginUpdate and EndUpdate. When ActivateCheckedObjects is off, the
        /// loop changes nothing.
        /// </summary>
        private void SetCheckedObjectsActive_()
        {
            if (m_activeObjectTracker == null)
            {
                return;
            }

            m_activeObjectTracker.BeginUpdate();
            foreach (var gid in m_checkedObjects)
            {
                if (m_bActivateCheckedObjects)
                {
                    m_activeObjectTracker.SetActive(gid, m_bObjectActivationType, true);
                }
            }
            m_activeObjectTracker.EndUpdate();
        }

        /// <summary>
        /// The old tracker is unhooked, and the checked gids are deactivated on it, before the
        /// field is reassigned, because SetGidActiveState_ always talks to the tracker held in
        /// m_activeObjectTracker. After reassignment, the same gids are activated on the new
        /// tracker. Both passes act only when ActivateCheckedObjects is on and the gid has a node.
        /// </summary>
        private void UpdateActiveObjectTracker_(ActiveObjectTracker tracker)
        {
            if (m_activeObjectTracker != null)
            {
                using (new ActiveObjectTrackerPause(m_activeObjectTracker))
                {
                    m_activeObjectTracker.GeneralObjectsChanged -= OnActiveObjectsChanged_;

                    foreach (var id in m_checkedObjects)
                    {
                        SetGidActiveState_(id, false);
                    }
                }
            }

            m_activeObjectTracker = tracker;
            if (tracker != null)
            {
                using (new ActiveObjectTrackerPause(tracker))
                {
                    m_activeObjectTracker.GeneralObjectsChanged += OnActiveObjectsChanged_;

                    foreach (var id in m_checkedObjects)
                    {
                        SetGidActiveState_(id, true);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps track of which ids are active and which are not
        /// </summary>
        private void OnActiveObjectsChanged_(IEnumerable<Gid> added, IEnumerable<Gid> removed)
        {
            // Removals are applied before additions, so an id reported in both lists ends up
            // active. Only the nodes' IsActive flags change; m_checkedObjects is not touched.
            foreach (var id in removed)
            {
                SetTreeNodeActiveState_(id, false);
            }

            foreach (var id in added)
            {
                SetTreeNodeActiveState_(id, true);
            }
        }

        /// <summary>
        /// Updates both the node and the tracker, and only for gids with a registered node, so
        /// checked gids still waiting for their node are not sent to the tracker.
        /// </summary>
        private void SetGidActiveState_(Gid gid, bool bIsActive)
        {
            if (!m_bActivateCheckedObjects || m_activeObjectTracker == null)
            {
                return;
            }

            if (m_treeNodes.ContainsKey(gid))
            {
                SetTreeNodeActiveState_(gid, bIsActive);
                m_activeObjectTracker.SetActive(gid, m_bObjectActivationType, bIsActive);
            }
        }

        private void SetTreeNodeActiveState_(Gid gid, bool bState)
        {
            TreeNode treeNode;
            if (m_treeNodes.TryGetValue(gid, out treeNode))
            {
                treeNode.IsActive = bState;
            }
        }

        /// <summary>
        /// Follows the global selection only while AutoSelect is on. A null selection clears
        /// SelectedObject, and an unchanged selection is ignored.
        /// </summary>
        private void OnSelectionChanged_()
        {
            if (!m_bAutoSelect)
            {
                return;
            }

            var selection = GuiManager.Instance.SelectionManager.SelectedObject;

            if (selection == null)
            {
                SelectedObject = null;
                return;
            }

            if (m_selectedObject == null || m_selectedObject != selection)
            {
                SelectedObject = selection;
            }
        }

        // Used when we filter on cluster
        private void UncheckDevicesOnOtherClusters_(ClusterGid clusterId, bool bInitiatedByUser)
        {
            // Snapshots m_checkedObjects and, under m_lockObject, collects every node showing
            // checked that belongs to another cluster. Gids of any type not listed below are
            // unchecked unconditionally. Checked gids without a node, or whose node is not showing
            // checked, are left alone.
            var nodesToUncheck = new List<TreeNode>();
            lock (m_lockObject)
            {
                foreach (var gid in m_checkedObjects.ToList())
                {
                    TreeNode treeNode;
                    if (m_treeNodes.TryGetValue(gid, out treeNode))
                    {
                        if (treeNode.IsChecked == true)
                        {
                            if (treeNode.Gid is ClusterGid clusterGid)
                            {
                                if (clusterGid != clusterId)
                                {
                                    nodesToUncheck.Add(treeNode);
                                }
                            }
                            else if (treeNode.Gid is ServerGid serverGid)
                            {
                                if (serverGid.ToClusterGid != clusterId)
                                {
                                    nodesToUncheck.Add(treeNode);
                                }
                            }
                            else if (treeNode.Gid is DeviceGid deviceGid)
                            {
                                if (deviceGid.ToClusterGid != clusterId)
                                {
                                    nodesToUncheck.Add(treeNode);
                                }
                            }
                            else if (treeNode.Gid is SiteGroupGid siteGroupGid)
                            {
                                if (siteGroupGid.ToClusterGid != clusterId)
                                {
                                    nodesToUncheck.Add(treeNode);
                                }
                            }
                            else if (treeNode.Gid is AccessControlGid accessControlGid)
                            {
                                if (accessControlGid.ToClusterGid != clusterId)
                                {
                                    nodesToUncheck.Add(treeNode);
                                }
                            }
                            else
                            {
                                nodesToUncheck.Add(treeNode);
                            }
                        }
                    }
                }

                foreach (var node in nodesToUncheck)
                {
                    node.SetCheckedState(false, true, false, bInitiatedByUser);
                }
            }
        }

        // Used when we filter on server
        private void UncheckDevicesOnOtherServers_(ServerGid serverId, bool bInitiatedByUser)
        {
            // Same pass for one server, without the lock. Clusters are kept only if they are the
            // server's cluster, servers only if equal, and devices only if they are on the server.
            // Every other gid type, text sources included, is unchecked. Collecting first keeps
            // m_checkedObjects unchanged while it is being enumerated.
            var nodesToUncheck = new List<TreeNode>();
            foreach (var gid in m_checkedObjects)
            {
                TreeNode treeNode;
                if (m_treeNodes.TryGetValue(gid, out treeNode))
                {
                    if (treeNode.IsChecked == true)
                    {
                        if (treeNode.Gid is ClusterGid clusterGid)
                        {
                            if (clusterGid != serverId.ToClusterGid)
                            {
                                nodesToUncheck.Add(treeNode);
                            }
                        }
                        else if (treeNode.Gid is ServerGid serverGid)
                        {
                            if (serverGid != serverId)
                            {
                                nodesToUncheck.Add(treeNode);
                            }
                        }
                        else if (treeNode.Gid is DeviceGid deviceGid)
                        {
                            if (deviceGid.ToServerGid != serverId)
                            {
                                nodesToUncheck.Add(treeNode);
                            }
                        }
                        else
                        {
                            nodesToUncheck.Add(treeNode);
                        }
                    }
                }
            }

            foreach (var node in nodesToUncheck)
            {
                node.SetCheckedState(false, true, false, bInitiatedByUser);
            }
        }


        /// <summary>
        /// Every filter or display change ends here. All checks are removed first, with
        /// ObjectChecked raised per gid through ClearCheckedObjects. The set is then cleared
        /// outright to drop gids that have no node, before StateChanged is raised.
        /// </summary>
        private void SendStatusChangedEvent()
        {
            if (m_checkedObjects.Count > 0)
            {
                ClearCheckedObjects();
            }
            m_checkedObjects.Clear();

            if (StateChanged != null)
            {
                StateChanged();
            }
        }

        /// <summary>
        /// Raised after a filter or display property changed and all checks were cleared.
        /// </summary>
        public event VoidHandler StateChanged;

        /// <summary>
        /// Raised with the selected gid, possibly null, unless the tree is loading or
        /// SendSelectionEvents is off.
        /// </summary>
        public event GidHandler ObjectSelected;

        /// <summary>
        /// Raised only through NotifyUserCheckedObjects.
        /// </summary>
        public event VoidHandler UserChangedCheckedObjects;

        /// <summary>
        /// Raised each time IsTreeLoading changes to false, after any cached checks have been
        /// applied.
        /// </summary>
        public event VoidHandler InitializationFinished;

        /// <summary>
        /// Raised at the end of each SetCheckedObjects call that reaches its general path.
        /// </summary>
        public event VoidHandler BulkCheckChanged;

        /// <summary>
        /// Raised with the gid and its new state unless a bulk check is marked; checks made during
        /// loading do not raise it.
        /// </summary>
        public event GidAndBoolHandler ObjectChecked;

        /// <summary>
        /// Clears TreeNode cache
        /// </summary>
        public void ClearTreeNodeCache()
        {
            // Drops all node lookups but keeps m_checkedObjects, so checked gids are checked again
            // through ShouldCheckObject_ when their nodes register anew.
            m_treeNodes.Clear();
            m_deviceTreeNodes.Clear();
        }

        /// <summary>
        /// Update m_checkedObjects user objects
        /// </summary>
        private void UpdateActiveObjects_()
        {
            // Sets each checked gid active or inactive to match ActivateCheckedObjects, under a
            // tracker pause. Unlike SetGidActiveState_, this includes gids without nodes.
            if (m_activeObjectTracker == null)
            {
                return;
            }

            using (new ActiveObjectTrackerPause(m_activeObjectTracker))
            {
                foreach (var gid in m_checkedObjects)
                {
                    m_activeObjectTracker.SetActive(gid, m_bObjectActivationType, m_bActivateCheckedObjects);
                }
            }
        }

        /// <summary>
        /// Besides gating IsAllowedToView, the value decides export mode. Changing it re-marks
        /// checked gids active, and unlike the filter setters it does not clear checks.
        /// </summary>
        public Privilege MinimumPrivileges
        {
            get
            {
                return m_minimumPrivileges;
            }
            set
            {
                if (m_minimumPrivileges == value)
                {
                    return;
                }
                m_minimumPrivileges = value;
                SetCheckedObjectsActive_();
            }
        }

        public bool IsTreeLoading
        {
            get
            {
                return m_isTreeLoading;
            }
            set
            {
                // Setting true starts caching checks, and setting false replays them. Only the
                // change to false can pass ShouldLoadCachedInitializedItems_, which also needs
                // something cached or initialized.
                if (m_isTreeLoading != value)
                {
                    m_isTreeLoading = value;

                    if (ShouldLoadCachedInitializedItems_())
                    {
                        // Removes duplicates if they exist from multiple to show cluster monitors
                        // however, if several cmonitors are all loading the same cluster gid, we can get duplicates that break graph deserialization
                        // so, dont send them in duplicate
                        var checkedItems = m_cachedCheckedObjects
                            .Where(item => item.Value)
                            .Select(item => item.Key)
                            .OrderBy(item => item.ToClusterGid).ToList();

                        // Append items we were told to show as opposed to checked
                        if (m_initializedCheckedObjects != null)
                        {
                            checkedItems.AddRange(m_initializedCheckedObjects);
                        }

                        // The HashSet drops gids that came from both the cache and
                        // InitializedCheckedObjects, so each one is checked once.
                        var filteredCheckedItems = new HashSet<Gid>(checkedItems.OrderBy(item => item.ToClusterGid));
                        var filteredUncheckedItems = m_cachedCheckedObjects
                            .Where(item => !item.Value)
                            .Select(item => item.Key)
                            .OrderBy(item => item.ToClusterGid);

                        // m_checkedObjects is emptied without unchecking nodes, so the replay
                        // re-checks from scratch instead of being skipped by the Contains guards.
                        // Unchecks run after checks, so a gid cached as false but also listed in
                        // InitializedCheckedObjects ends up unchecked.
                        m_checkedObjects.Clear();
                        SetCheckedObjects(filteredCheckedItems, true);
                        SetCheckedObjects(filteredUncheckedItems, false);

                        // The cache is cleared only after both passes, because the unchecked list
                        // is a lazy query over it. InitializedCheckedObjects is reset so that
                        // ShouldCheckObject_ stops checking its gids on later registrations.
                        m_cachedCheckedObjects.Clear();
                        m_initializedCheckedObjects = null;
                    }

                    if (!IsTreeLoading)
                    {
                        // InitializationFinished is raised on every change to false, even when
                        // nothing was cached.
                        InitializationFinished?.Invoke();
                    }
                }
            }
        }

        private bool ShouldLoadCachedInitializedItems_()
        {
            return !m_isTreeLoading && (m_cachedCheckedObjects.Any() ||
                                        m_initializedCheckedObjects != null &&
                                        m_initializedCheckedObjects.Any());
        }

        /// <summary>
        /// Collects descendants depth-first through TreeNode children. An invisible child is
        /// skipped together with its subtree, and a child's own descendants are found only if its
        /// gid is registered. Example: A with visible child B, and B with visible child C, gives
        /// {B, C}; if B is hidden the result is empty. An unregistered nodeGid yields an empty set.
        /// </summary>
        public SortedSet<Gid> GetAllNodeChildrenGids(Gid nodeGid)
        {
            var item = new SortedSet<Gid>();
            if (m_treeNodes.ContainsKey(nodeGid))
            {
                foreach (var childNode in m_treeNodes[nodeGid].Children.OfType<TreeNode>())
                {
                    if (childNode.IsVisible)
                    {
                        item.Add(childNode.Gid);
                        item.UnionWith(GetAllNodeChildrenGids(childNode.Gid));
                    }
                }
            }
            return item;
        }

        public void RemoveItemFromCache(TreeNodeContainer toRemove)
        {
            // Only TreeNode containers are handled. TryRemove on an absent key does nothing, which
            // lets repeated removal events pass. The device entry is removed by the gid's own
            // device id string, together with its whole duplicate set.
            if (toRemove is TreeNode node)
            {
                // It is possible to get multiple removal events due to proxies being out of date
                // It can also occur when removing servers from a clientside cluster gid, ie removing a server from the system
                // And the server is already removed, because it was the monitored cluster
                lock (m_lockObject)
                {
                    m_treeNodes.TryRemove(node.Gid, out var _);
                    if (node.Gid is DeviceGid deviceGid)
                    {
                        var deviceId = deviceGid.DeviceIdString;
                        var deviceSiblings = new HashSet<DeviceTreeNode>();
                        m_deviceTreeNodes.TryRemove(deviceId, out deviceSiblings);
                    }
                }
            }
        }

        public void NotifyUserCheckedObjects()
        {
            // Lets the tree report a check change made by the user; UserChangedCheckedObjects is
            // raised from nowhere else.
            UserChangedCheckedObjects?.Invoke();
        }

        /// <summary>
        /// These display and behaviour flags default to on; the group further down defaults to off.
        /// </summary>
        bool m_bAutoSelect = true;
        bool m_bShowContextMenus = true;
        bool m_bShowStatusDecorations = true;
        bool m_bShowUnauthenticatedServers = true;
        bool m_bShowUnauthenticatedClusters = true;
        bool m_bShowErroredServers = true;
        bool m_bShowErroredAccessControlRoots = true;
        bool m_bShowServers = true;
        bool m_bShowAccessControlRoots = true;
        bool m_bShowStoragelessServers = true;
        bool m_bMergeSingleEntityDevices = true;
        bool m_bSendSelectionEvents = true;
        bool m_bAllowMouseDoubleClickActions = true;
        /// <summary>
        /// Privilege.None is the sentinel IsAllowedToView tests for.
        /// </summary>
        Privilege m_minimumPrivileges = Privilege.None;      // Defaults to we receive everything.
        /// <summary>
        /// The activation type used for checked objects defaults to playback, whereas RegisterNode
        /// reads IsActive for the live type.
        /// </summary>
        TrackingType m_bObjectActivationType = TrackingType.playback;

        ServerGid m_serverToShow;
        AccessControlGid m_accessControlRootToShow;
        ClusterGid m_clusterToShow;
        /// <summary>
        /// By default only cameras are shown, and only those with a connected root or with recorded
        /// data.
        /// </summary>
        DeviceStates m_showStates = DeviceStates.recordedData | DeviceStates.connected;
        EntityTypes m_showEntityTypes = EntityTypes.camera;
        /// <summary>
        /// The sorted sets keep the filters ordered and unique. m_bFilteredDevices and
        /// m_bFilteredClusters record whether each set is non-empty, so the Should methods skip an
        /// empty filter.
        /// </summary>
        readonly SortedSet<DeviceGid> m_uniqueDevicesToShow = new SortedSet<DeviceGid>();
        SortedSet<ClusterGid> m_uniqueClustersToShow = new SortedSet<ClusterGid>();
        ActiveObjectTracker m_activeObjectTracker;
        SingleObjectCheckModes m_singleObjectCheckModes;
        bool m_bItemsDraggable;
        /// <summary>
        /// Read to suppress ObjectChecked, and reset to false at the end of SetCheckedObjects.
        /// </summary>
        bool m_IsBulkChecking = false;
        bool m_bShowCheckBoxes;
        bool m_bHighlightActiveObjects;
        bool m_bActivateCheckedObjects;
        bool m_bAddToPanelOnDoubleClick;
        bool m_bSiteGroupEditable;
        bool m_bCheckSelectionOnInit;
        bool m_bIsSelectAllChecked = false;
        bool m_bShowImagePreview;
        bool m_bShowOnlyAccessControlRoot;

        /// <summary>
        /// Checked gids in Gid sort order. The set may include gids whose node has not registered
        /// yet; RegisterNode checks those when they arrive.
        /// </summary>
        SortedSet<Gid> m_checkedObjects = new SortedSet<Gid>();
        /// <summary>
        /// Snapshot taken when select-all is turned on and restored when it is turned off.
        /// </summary>
        IEnumerable<Gid> m_previousCheckedObjects = new SortedSet<Gid>();
        /// <summary>
        /// One node per gid; registering a gid again replaces the entry.
        /// </summary>
        readonly ConcurrentDictionary<Gid, TreeNode> m_treeNodes = new ConcurrentDictionary<Gid, TreeNode>();

        // cache of all DeviceTreeNodes by device id
        readonly ConcurrentDictionary<string, HashSet<DeviceTreeNode>> m_deviceTreeNodes = new ConcurrentDictionary<string, HashSet<DeviceTreeNode>>();
        IEnumerable<Gid> m_initializedCheckedObjects;
        IEnumerable<Gid> m_initiallyCollapsedObjects;
        Gid m_selectedObject;
        TreeNode m_selectedNode;
        HierarchicalCheckboxBehaviours m_bHierarchicalCheckboxBehaviour = HierarchicalCheckboxBehaviours.SyncParentAndChildren;
        DuplicateDevicesCheckboxBehaviours m_bDuplicateDevicesCheckboxBehaviour = DuplicateDevicesCheckboxBehaviours.SyncDuplicatesOnCheck;
        bool m_bFilteredDevices = false;
        bool m_bFilteredClusters = false;
        /// <summary>
        /// Check states requested while the tree loads, keyed by gid: true means check and false
        /// means uncheck.
        /// </summary>
        ConcurrentDictionary<Gid, bool> m_cachedCheckedObjects = new ConcurrentDictionary<Gid, bool>();
        /// <summary>
        /// Built on GuiManager's task scheduler at construction and disposed in Dispose.
        /// </summary>
        TaskQueue m_taskQueue = new TaskQueue(GuiManager.Instance.TaskScheduler);
        bool m_bDisposed;
        /// <summary>
        /// Held by the cluster unchecking pass and by RemoveItemFromCache.
        /// </summary>
        readonly object m_lockObject = new object();
        bool m_isTreeLoading;

        /// <summary>
        /// Chooses between the physical and flattened access-control rules; any value other than
        /// Flattened uses the physical rules.
        /// </summary>
        public SystemViewType ViewType { get; set; }
    }

}
