/*
 * Broadcasts map mode changes and per-site and per-device events to the tree nodes attached to it.
 * It records the current mode and cluster, so a node attaching later is put straight into the same
 * state. Attach, Detach and every broadcast take one lock. Each broadcast iterates a ToList
 * snapshot: the lock is reentrant, so a node attaching or detaching during a callback on the same
 * thread cannot alter the set being enumerated. Mode changes reach every node. The other
 * notifications reach only nodes that implement the matching handler interface and have a matching
 * cluster or device GID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App.Helpers;

namespace GuiClr.App
{
    public class MapTreeMediator : IMapTreeMediator, IDisposable, IMapActionsObservable
    {
        /// <summary>
        /// A node that is already attached is not added twice, but it is still sent the current
        /// mode again.
        /// </summary>
        public void Attach(IMapTreeNode observer)
        {
            lock (m_lockingObject)
            {
                m_observerItems.Add(observer);
            }

            // Applied outside the lock, using whatever mode is recorded at that point.
            SetObserverTreeState_(observer);
        }

        public void Detach(IMapTreeNode observer)
        {
            lock (m_lockingObject)
            {
                // Removing a node that was never attached, or was already removed, is only logged.
                if (!m_observerItems.Remove(observer))
                {
                    k_logger.Error("Failed to detach observer.");
                }
            }
        }

        public void EditCluster(ClusterGid clusterId)
        {
            // The mode and cluster are recorded before the broadcast, so nodes attaching
            // afterwards also enter edit mode for this cluster.
            m_mapMode = MapMode.Edit;
            m_clusterId = clusterId;

            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.ToList())
                {
                    item.PrepareForEditMode(clusterId);
                }
            }
        }

        public void FinishEditing()
        {
            // Leaving edit mode and leaving creation mode both end in monitor mode with no
            // cluster.
            m_mapMode = MapMode.Monitor;
            m_clusterId = null;

            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.ToList())
                {
                    item.PrepareForMonitorMode();
                }
            }
        }

        public void NotifyEnterCreationMode(ClusterGid clusterGid)
        {
            m_mapMode = MapMode.Create;
            m_clusterId = clusterGid;

            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.ToList())
                {
                    item.PrepareForCreationMode(clusterGid);
                }
            }
        }

        public void NotifyExitCreationMode()
        {
            m_mapMode = MapMode.Monitor;
            m_clusterId = null;

            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.ToList())
                {
                    item.PrepareForMonitorMode();
                }
            }
        }

        public void NotifySiteViewChangedForCluster(ClusterGid clusterGid)
        {
            lock (m_lockingObject)
            {
                // Only site handlers for this cluster are refreshed; other nodes are not told.
                foreach (var item in m_observerItems.OfType<IMapRootSiteHandler>().Where((node) => node.ClusterId == clusterGid).ToList())
                {
                    item.RefreshSiteViewAsync();
                }
            }
        }

        public void NotifyLocationChangedOnMapForDevice(DeviceGid rootDeviceGid)
        {
            lock (m_lockingObject)
            {
                // Each device notification below uses the same filter: nodes implementing
                // IMapRootDeviceHandler whose RootDeviceGid equals the given GID.
                foreach (var item in m_observerItems.OfType<IMapRootDeviceHandler>().Where((node) => node.RootDeviceGid == rootDeviceGid).ToList())
                {
                    item.LocationChangedOnMapAsync();
                }
            }
        }

        public void NotifyOnDragStartedForDevice(DeviceGid rootDeviceGid)
        {
            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.OfType<IMapRootDeviceHandler>().Where((node) => node.RootDeviceGid == rootDeviceGid).ToList())
                {
                    item.DragStarted();
                }
            }
        }

        public void NotifyOnDragCompleteForDevice(DeviceGid rootDeviceGid)
        {
            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.OfType<IMapRootDeviceHandler>().Where((node) => node.RootDeviceGid == rootDeviceGid).ToList())
                {
                    item.DragCompleted();
                }
            }
        }

        public void NotifyOfAlarmEventForDevice(DeviceGid rootDeviceGid, bool isAlarmActive)
        {
            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.OfType<IMapRootDeviceHandler>().Where((node) => node.RootDeviceGid == rootDeviceGid).ToList())
                {
                    item.HandleAlarmEvent(isAlarmActive);
                }
            }
        }

        public void NotifyOfStatusEventForDevice(DeviceGid rootDeviceGid, bool isOnline)
        {
            lock (m_lockingObject)
            {
                foreach (var item in m_observerItems.OfType<IMapRootDeviceHandler>().Where((node) => node.RootDeviceGid == rootDeviceGid).ToList())
                {
                    item.HandleStatusEvent(isOnline);
                }
            }
        }

        private void SetObserverTreeState_(IMapTreeNode node)
        {
            // Any mode other than edit or create falls through to monitor mode.
            if (m_mapMode == MapMode.Edit)
            {
                node.PrepareForEditMode(m_clusterId);
            }
            else if (m_mapMode == MapMode.Create)
            {
                node.PrepareForCreationMode(m_clusterId);
            }
            else
            {
                node.PrepareForMonitorMode();
            }
        }

        public void Dispose()
        {
            // Drops all observers without notifying them, so later broadcasts reach no one until
            // nodes attach again.
            m_observerItems.Clear();
        }

        private MapMode                 m_mapMode;
        /// <summary>
        /// Null outside edit and creation modes.
        /// </summary>
        private ClusterGid              m_clusterId;
        private HashSet<IMapTreeNode>   m_observerItems = new HashSet<IMapTreeNode>();
        private readonly object         m_lockingObject = new object();
        private static readonly Logger  k_logger        = new Logger("App.MapTreeActionsHandler");
    }
}
