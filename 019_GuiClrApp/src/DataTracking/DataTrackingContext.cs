/*
 * Keeps a running picture of the signed-in sites and available cameras and pushes summary values
 * to registered observers. The constructor subscribes to the system catalog's cluster and entity
 * change events. Each handler copies the change into a private list on a thread-pool task under
 * that list's lock. It then re-derives the site count, user privilege level, highest site edition
 * or bucketed camera count. Each derived value goes through a private property whose setter
 * notifies every observer only when the value moves, so observer callbacks run on that background
 * thread while the lock is held. Dispose clears the observers and unsubscribes from the catalog.
 */
using GuiClr.App.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GuiClr.App.DataTracking
{
    public class DataTrackingContext : IDataTrackingContext, IDataTrackingObservable, IDisposable
    {
        /// <summary>
        /// Observers are called in attach order; a List accepts the same observer twice, and it
        /// would then be notified twice.
        /// </summary>
        private readonly List<IDataTrackingObserver> m_observers;
        private readonly GuiManager m_guiManager;
        /// <summary>
        /// Separate locks let cluster and camera updates run at the same time; this one guards the
        /// two cluster lists and the values derived from them.
        /// </summary>
        private readonly object m_clusterLock = new object();
        private readonly object m_camerasLock = new object();

        // Properties for Observers
        private int m_siteCount;
        private int m_cameraCount;
        private DataTrackingUserPrivilege m_userPrivilegeLevel;
        private SiteLicenses m_maxSiteLicenseLevel;

        // Site and Devices list for calculations
        private readonly List<ClusterInfo> m_authenticatedClusters;
        private readonly List<IEntityInfoCamera> m_availableCameras;
        /// <summary>
        /// Distinct, non-empty data collection ids of the held clusters, handed out through
        /// ClusterDataCollectionIds for each recorded event.
        /// </summary>
        private readonly List<DataCollectionGid> m_clusterDataCollectionGids;

        public DataTrackingContext(GuiManager guiManager = null)
        {
            m_observers = new List<IDataTrackingObserver>();
            m_authenticatedClusters = new List<ClusterInfo>();
            m_availableCameras = new List<IEntityInfoCamera>();
            m_clusterDataCollectionGids = new List<DataCollectionGid>();
            // With no argument the shared GuiManager instance is used; its SystemCatalog must
            // already exist here because the handlers are attached at once.
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += AuthenticatedClustersChanged_;
            m_guiManager.SystemCatalog.EntitiesChanged += EntitiesChanged_;
        }

        private int SiteCount
        {
            get { return m_siteCount; }
            set 
            {
                // Only an increase is stored and announced: after three sites were seen, a later
                // count of two is ignored, so the reported value is the highest seen by this
                // instance.
                if(m_siteCount < value)
                {
                    m_siteCount = value;
                    NotifySiteCountChanged();
                }
            }
        }

        private int CameraCount
        {
            get { return m_cameraCount; }
            set 
            {
                // Unlike SiteCount, any change up or down is stored and announced.
                if (value != m_cameraCount)
                {
                    m_cameraCount = value;
                    NotifyCameraCountChanged();
                }
            }
        }

        private DataTrackingUserPrivilege UserPrivilegeLevel
        {
            get => m_userPrivilegeLevel;
            set
            {
                // Equals avoids a notification when recomputation lands on the same level.
                if(!m_userPrivilegeLevel.Equals(value))
                {
                    m_userPrivilegeLevel = value;
                    NotifyUserPrivilegeChanged();
                }
            }
        }

        private SiteLicenses CurrentMaxSiteLicense
        {
            get => m_maxSiteLicenseLevel;
            set
            {
                // As with SiteCount, only a value that compares greater than the stored edition
                // replaces it, so a later evaluation of a lower edition leaves the higher one in
                // place.
                if( m_maxSiteLicenseLevel < value)
                {
                    m_maxSiteLicenseLevel = value;
                    NotifyMaxSiteLicenseChanged();
                }
            }
        }

        /// <summary>
        /// ToList hands out a snapshot, so callers cannot change the internal list or see it change
        /// while they enumerate.
        /// </summary>
        public IEnumerable<DataCollectionGid> ClusterDataCollectionIds => m_clusterDataCollectionGids.ToList();

        private void AuthenticatedClustersChanged_(IEnumerable<ClusterInfo> addedClusters,
           IEnumerable<ClusterGid> removedClustersIds)
        {
            // The catalog callback returns at once; the list update and the evaluation run on a
            // thread-pool task.
            Task.Run(() =>
            {

                lock (m_clusterLock)
                {
                    // Update list with the new authenticated cluster
                    foreach (var cluster in addedClusters)
                    {
                        // A cluster already held is skipped, so repeated notifications don't
                        // duplicate it or its data collection id.
                        if (!m_authenticatedClusters.Contains(cluster))
                        {
                            m_authenticatedClusters.Add(cluster);

                            // Null or empty ids are left out, and an id shared by two clusters is
                            // listed once.
                            if (cluster.DataCollectionId != null && !cluster.DataCollectionId.IsEmpty && !m_clusterDataCollectionGids.Contains(cluster.DataCollectionId))
                            {
                                m_clusterDataCollectionGids.Add(cluster.DataCollectionId);
                            }
                        }
                    }

                    foreach (ClusterGid removedClusterId in removedClustersIds)
                    {
                        // Removal matches by cluster id; an id that is not held is ignored.
                        var removedCluster = m_authenticatedClusters.FirstOrDefault(x => x.Id == removedClusterId);

                        if (removedCluster != null)
                        {
                            var clusterToRemove = m_authenticatedClusters.FirstOrDefault(cluster => cluster.Id == removedClusterId);

                            if (clusterToRemove?.DataCollectionId != null)
                            {
                                m_clusterDataCollectionGids.Remove(clusterToRemove?.DataCollectionId);
                            }

                            m_authenticatedClusters.Remove(removedCluster);
                        }
                    }

                    // Evaluate site size, user permission, site edition
                    EvaluateSiteSize_();
                    // Privilege and edition are re-derived from the whole current cluster list
                    // after every change, not only from the added or removed clusters.
                    EvaluateUserPermissions_();
                    EvaluateSiteEdition_();
                }
            });

        }

        private void EvaluateSiteEdition_()
        {
            // Deferred query, enumerated up to three times below; it stays consistent because the
            // caller holds m_clusterLock.
            var authClusterGids = m_authenticatedClusters.Select(cluster => cluster.Id.ToClusterGid);

            // Editions are tried from the top: any cluster allowing UseMap gives Enterprise, else
            // any allowing ManageAlarmList gives ES, else any allowing
            // ModifyCustomEventDefinitions gives Basic, otherwise Lite. With no clusters every Any
            // is false, giving Lite.
            if (!authClusterGids.Any(cluster => m_guiManager.PermissionsManager.IsAllowed(Privilege.UseMap, cluster)))
            {
                if (!authClusterGids.Any(cluster => m_guiManager.PermissionsManager.IsAllowed(Privilege.ManageAlarmList, cluster)))
                {
                    var diffuser = authClusterGids.Any(cluster => m_guiManager.PermissionsManager.IsAllowed(Privilege.ModifyCustomEventDefinitions, cluster));
                    CurrentMaxSiteLicense = diffuser ? SiteLicenses.Basic : SiteLicenses.Lite;
                }
                else
                {
                    CurrentMaxSiteLicense = SiteLicenses.ES;
                }
            }
            else
            {
                CurrentMaxSiteLicense = SiteLicenses.Enterprise;
            }
        }

        private void EvaluateSiteSize_()
        {
            // Counts all held clusters; the SiteCount setter ignores the result unless it is
            // larger than before.
            SiteCount = m_authenticatedClusters.Count;
        }

        private void EvaluateUserPermissions_()
        {
            var administratorSiteCount = 0;
            var notAdministratorClusterCount = 0;

            foreach (var cluster in m_authenticatedClusters)
            {
                if(IsUserAdministrator_(cluster.Id.ToClusterGid))
                {
                    administratorSiteCount += 1;
                }
                else
                {
                    notAdministratorClusterCount += 1;
                }
            }

            // Majority vote across clusters, with ties going to Administrator: 2 admin and 3
            // non-admin clusters give User, 2 and 2 give Administrator, and no clusters (0 >= 0)
            // give Administrator.
            UserPrivilegeLevel = administratorSiteCount >= notAdministratorClusterCount ? DataTrackingUserPrivilege.Administrator : DataTrackingUserPrivilege.User;
        }

        private void EntitiesChanged_(IEnumerable<IEntityInfo> addedEntities,
           IEnumerable<DeviceGid> removedEntities)
        {
            Task.Run(() =>
            {
                lock (m_camerasLock)
                {
                    // Only camera entities are kept and other entity kinds are ignored; removals
                    // match by id against the camera list only.
                    foreach (var addedCamera in addedEntities.OfType<IEntityInfoCamera>())
                    {
                        if (!m_availableCameras.Contains(addedCamera))
                        {
                            m_availableCameras.Add(addedCamera);
                        }
                    }

                    foreach (var removed in removedEntities)
                    {
                        var removedCamera = m_availableCameras.FirstOrDefault(camera => camera.Id == removed);

                        if (removedCamera != null)
                        {
                            m_availableCameras.Remove(removedCamera);
                        }
                    }

                    EvaluateCameraClassification_();
                }
            });
        }

        private void EvaluateCameraClassification_()
        {
            // The raw count is bucketed before it is stored, so 1234 cameras reports 1000, and
            // observers hear only when the bucket changes, not on every add or remove.
            CameraCount = DataTrackingUtils.DeviceCountToRange(m_availableCameras.Count);
        }

        private bool IsUserAdministrator_(ClusterGid clusterId)
        {
            // Both must hold: the ManageState privilege on this cluster and the application-wide
            // ADMIN cap.
            return m_guiManager.PermissionsManager.IsAllowed(Privilege.ManageState, clusterId) && m_guiManager.HasCap(AppCaps_t.ADMIN);
        }

        public void Attach(IDataTrackingObserver observer)
        {
            m_observers.Add(observer);
        }

        public void Detach(IDataTrackingObserver observer)
        {
            m_observers.Remove(observer);
        }

        public void NotifySiteCountChanged()
        {
            // Pushes the current value to each observer synchronously; when called from a setter
            // this runs on the background task inside the matching lock.
            m_observers.ForEach(observer =>
            {
                observer.SiteCountChanged(SiteCount);
            });
        }

        public void NotifyCameraCountChanged()
        {
            m_observers.ForEach(observer =>
            {
                observer.CameraCountChanged(CameraCount);
            });
        }

        public void NotifyUserPrivilegeChanged()
        {
            m_observers.ForEach(observer =>
            {
                observer.UserPrivilegeChanged(UserPrivilegeLevel);
            });
        }

        public void NotifyMaxSiteLicenseChanged()
        {
            m_observers.ForEach(observer =>
            {
                observer.MaxSiteLicenseChanged(CurrentMaxSiteLicense);
            });
        }

        /// <summary>
        /// Clearing the observers first stops any later evaluation from reaching them; the catalog
        /// is unsubscribed only if it is still present.
        /// </summary>
        public void Dispose()
        {
            m_observers.Clear();
            if (m_guiManager.SystemCatalog != null)
            {
                m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= AuthenticatedClustersChanged_;
                m_guiManager.SystemCatalog.EntitiesChanged -= EntitiesChanged_;
            }
        }
    }
}
