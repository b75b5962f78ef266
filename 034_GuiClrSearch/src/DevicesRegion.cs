/*
 * Holds the cameras checked for an appearance search and the cluster they belong to.
 * SetDefaultObjectSelection picks a cluster, either from the current selection or the first
 * cluster supporting video appearance search. It then fills the checked set with the facet-search
 * cameras found from that cluster's first camera. UpdateObjectSelection_ works the other way and
 * derives the cluster from the first checked device. Both raise a change notification for
 * CheckedDevices.
 */
namespace GuiClr.Search
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using GuiClr;
    using Configs;
    using App;
    using System.Linq.Expressions;
    using DeviceInfoList = System.Collections.Generic.List<GuiClr.App.DeviceGid>;
    using System;

    public class DevicesRegion : DevicesRegionBase
    {
        public DevicesRegion()
        {
            // The handler is attached once here and this class never replaces the collection, so
            // every later Clear and Add notifies it.
            m_checkedObjects = new ObservableCollection<Gid>();
            m_checkedObjects.CollectionChanged += OnCheckedObjectsChanged_;
        }

        public IEnumerable<ClusterGid> ClustersBasedOnSearchType
        {
            get
            {
                return m_clustersBasedOnSearchType;
            }

            set
            {
                this.SetValue_(ref m_clustersBasedOnSearchType, value, nameof(ClustersBasedOnSearchType));
            }
        }

        public override void SetDefaultObjectSelection(IGuiManagerBase guiManagerBase = null)
        {
            // A null argument falls back to the application-wide GuiManager, so callers pass one
            // only to supply a different manager.
            guiManagerBase = guiManagerBase ?? GuiManager.Instance;

            SelectedClusterGid = GetSelectedSupportedClusterGid(guiManagerBase);
            IEnumerable<Gid> facetDevicesToSelect = GetFacetDevicesToSelect_(guiManagerBase, m_selectedClusterGid);

            // The checked set is replaced, not merged. A previous selection is dropped even when
            // no devices are found, which leaves the set empty.
            m_checkedObjects.Clear();
            foreach (Gid facetDevice in facetDevicesToSelect)
            {
                m_checkedObjects.Add(facetDevice);
            }

            RaisePropertyChanged_(() => CheckedDevices);
        }

        public IEnumerable<DeviceGid> CheckedDevices
        {
            get
            {
                // Non-device entries are skipped, and a new list is built on every read, so
                // callers get a snapshot rather than a live view.
                return m_checkedObjects.Where(gid => gid.Type == GidType.Device).OfType<DeviceGid>().ToList();
            }
        }

        public override ClusterGid GetSelectedSupportedClusterGid(IGuiManagerBase guiManagerBase)
        {
            // Only an enterprise client backed by a GuiManager has clusters to choose from; every
            // other case returns null.
            if (guiManagerBase.ApplicationType != ApplicationType.EnterpriseClient)
            {
                return null;
            }

            var gui = guiManagerBase as GuiManager;
            if (gui == null)
            {
                return null;
            }

            List<ClusterGid> supportedClusterGids = ClusterOps.GetAllAuthenticatedClustersSupportingSearchType(
                AppearanceDataTypeFlags.VideoAppearance,
                guiManagerBase)
                .Select(clusterInfo => clusterInfo.Id.ToClusterGid)
                .ToList();

            // check for active selection
            if (gui.SelectionManager != null)
            {
                Gid selectedGid = gui.SelectionManager.SelectedObject;
                // The selected object wins when its cluster supports the search. Example: with
                // supported clusters A and B, a selected camera under B yields B, while one under
                // an unsupported cluster C falls through to A.
                if (selectedGid != null &&
                    supportedClusterGids.Contains(selectedGid.ToClusterGid))
                {
                    return selectedGid.ToClusterGid;
                }
            }

            if (!supportedClusterGids.Any())
            {
                return null;
            }

            return supportedClusterGids.FirstOrDefault();
        }

        protected override void UpdateObjectSelection_()
        {
            // With nothing checked, the cluster becomes null.
            DeviceGid device = CheckedDevices.FirstOrDefault();
            SelectedClusterGid = device?.ToClusterGid;
            RaisePropertyChanged_(() => CheckedDevices);
        }

        #region Private Methods
        private IEnumerable<Gid> GetFacetDevicesToSelect_(IGuiManagerBase guiManagerBase, ClusterGid clusterGid)
        {
            DeviceGid facetDeviceToSelect = null;

            // Each branch finds only one seed camera: the first camera under the cluster for an
            // enterprise client, or the first camera entity in the catalog for a standalone
            // client. Any other application type leaves the seed null and yields an empty list.
            if (guiManagerBase.ApplicationType == ApplicationType.EnterpriseClient)
            {
                if (clusterGid == null)
                {
                    return new List<Gid>();
                }

                facetDeviceToSelect = ClusterOps.GetAllCamerasUnderCluster(clusterGid, guiManagerBase).FirstOrDefault();
            }
            else if (guiManagerBase.ApplicationType == ApplicationType.StandaloneClient)
            {
                IEntityInfo entityInfo = guiManagerBase.SystemCatalog.Entities.FirstOrDefault(entity => entity.EntityType == EntityInfoType.Camera);
                facetDeviceToSelect = entityInfo?.Id;
            }

            if (facetDeviceToSelect == null)
            {
                return new List<Gid>();
            }

            DeviceInfoList facetSearchDeviceList = DeviceOps.GetAvailableFacetSearchCameraList(
                guiManagerBase.SystemCatalog,
                facetDeviceToSelect);
            return new ObservableCollection<Gid>(facetSearchDeviceList);
        }
        #endregion

        #region Private Members
        private IEnumerable<ClusterGid> m_clustersBasedOnSearchType;
        #endregion
    }
}
