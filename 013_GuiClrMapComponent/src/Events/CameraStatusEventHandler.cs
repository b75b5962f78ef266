/*
 * Tracks the online or offline state of camera roots in the viewable clusters and reports each
 * change to the map and the map tree. The constructor subscribes to root changes for the cameras
 * already known, and catalog change events add or drop subscriptions as cameras appear or are
 * removed. m_deviceEventMap holds the last known status per root and also records which roots are
 * subscribed, so Dispose can unsubscribe them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Helpers;
using GuiClr.MapComponent.Parser;

namespace GuiClr.MapComponent.Events
{
    public class CameraStatusEventHandler : MapEventHandler<ICameraStatusMapEvent>
    {
        private static readonly Logger k_logger = new Logger("GuiClr.MapComponent.Events.CameraStatusEventHandler");
        /// <summary>
        /// Keyed by root device id, so several cameras on one root share a single entry and
        /// subscription.
        /// </summary>
        private readonly Dictionary<DeviceGid, EntityStatusType> m_deviceEventMap = new Dictionary<DeviceGid, EntityStatusType>();

        public CameraStatusEventHandler(IMapEventsReceiverProxy receiverProxy, IMapEventFactory mapEventFactory)
            : base(receiverProxy, mapEventFactory)
        {
            var clusters = MapUtils.GetAuthenticatedGeoMapsViewableClusters().ToList();
            clusters.ForEach(AddEventListenerToCamerasOfThisCluster_);
            GuiManager.Instance.SystemCatalog.EntitiesChanged += EntitiesChanged_;
        }

        private void EntitiesChanged_(IEnumerable<IEntityInfo> pAddedEntities, IEnumerable<DeviceGid> pRemovedEntities)
        {
            if (pAddedEntities != null)
            {
                // Only camera entities are subscribed. Removed ids need no type filter, because
                // removal does nothing for roots not in the map.
                pAddedEntities.Where(entity => entity.EntityType == EntityInfoType.camera).Select(entity => entity.Id).ToList().ForEach(AddEventListenerToCamera_);
            }

            if (pRemovedEntities != null)
            {
                pRemovedEntities.ToList().ForEach(RemoveEventListenerFromCamera_);
            }
        }

        private void AddEventListenerToCamerasOfThisCluster_(ClusterInfo cluster)
        {
            var cameras = ClusterOps.GetAllCamerasUnderCluster(cluster.Id).ToList();
            cameras?.ForEach(AddEventListenerToCamera_);
        }

        private void AddEventListenerToCamera_(DeviceGid deviceGid)
        {
            if (deviceGid == null)
            {
                k_logger.Error("Error", new object[] { "DeiceGid is null" });
                return;
            }
            
            // Subscribing only when the root is not yet a key keeps one handler per root. The
            // status is seeded from the current root state, so the first change event has
            // something to compare against.
            if (!m_deviceEventMap.ContainsKey(deviceGid.ToRootDeviceGid))
            {
                GuiManager.Instance.SystemCatalog.RootInfoChanged[deviceGid.ToRootDeviceGid] += OnRootInfoChanged_;
                var root = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
                if (root == null)
                {
                    return;
                }

                m_deviceEventMap[root.Id] = DeviceOps.IsRootInfoOffline(root) ? EntityStatusType.offline : EntityStatusType.online;
            }
        }

        private void RemoveEventListenerFromCamera_(DeviceGid camera)
        {
            // The handler is detached only if the root was tracked, so repeated removals for
            // cameras on the same root have no further effect.
            if (m_deviceEventMap.Remove(camera.ToRootDeviceGid))
            {
                GuiManager.Instance.SystemCatalog.RootInfoChanged[camera.ToRootDeviceGid] -= OnRootInfoChanged_;
            }
        }

        private void OnRootInfoChanged_(IRootInfo rootInfo)
        {
            if (rootInfo == null)
            {
                return;
            }

            var rootId = rootInfo.Id;

            var statusType = DeviceOps.IsRootInfoOffline(rootInfo) ? EntityStatusType.offline : EntityStatusType.online;
            // An unchanged status returns early, so root updates that do not flip online or
            // offline raise no map event. A root missing from the map skips this check and is
            // reported.
            if (m_deviceEventMap.TryGetValue(rootId, out EntityStatusType previousStatus))
            {
                if (previousStatus == statusType)
                {
                    return;
                }

                m_deviceEventMap[rootId] = statusType;
            }

            DeviceGid cameraGid;
            try
            {
                // SingleOrDefault expects at most one geo-located camera per root. Two or more
                // throw InvalidOperationException, which is logged and ends handling.
                cameraGid = GuiManager.Instance.MapFacade.GeoLocatedEntities.Select(entity => entity.Key).SingleOrDefault(entity => entity.ToRootDeviceGid == rootInfo.Id);
            }
            catch (InvalidOperationException)
            {
                k_logger.Error("Error", new object[] { "More than one item was found" });
                return;
            }
            catch (NullReferenceException)
            {
                k_logger.Error("Error", new object[] { "No camera entity was found associated with this root" });
                return;
            }

            if (cameraGid != null)
            {
                var statusEvent = m_mapEventFactory.CreateCameraStatusMapEvent(cameraGid, statusType);
                NotifyMapEventsReceiverProxy(statusEvent);
            }

            // The map tree is notified even when no geo-located camera matches the root, so tree
            // status stays current for cameras not placed on the map.
            m_mapTreeMediator?.NotifyOfStatusEventForDevice(rootInfo.Id.ToRootDeviceGid, statusType == EntityStatusType.online);
        }

        public override void Dispose()
        {
            GuiManager.Instance.SystemCatalog.EntitiesChanged -= EntitiesChanged_;
            // The keys are copied to a list first, because RemoveEventListenerFromCamera_ removes
            // entries from the dictionary during the loop.
            m_deviceEventMap.Keys.ToList().ForEach(RemoveEventListenerFromCamera_);
            m_mapReceiverProxy = null;
        }
    }
}
