/*
 * Door facet of the identity search: keeps the checked door Gids and their cluster, and tells
 * IdentitySearchOptions when the selection changes. SetDefaultObjectSelection picks a default
 * cluster, in CrossCut only, and fills the checked list. In CrossCut it adds every door under that
 * cluster; in Stcss it adds the first door in the system catalog. Each change to the checked list
 * runs UpdateObjectSelection_, which takes the cluster from the first checked Gid and notifies
 * SearchOptions. SearchOptions must therefore be set before the checked list is changed, since it
 * is called with no null check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.App;

namespace GuiClr.Search
{
    public class DoorsRegion : DevicesRegionBase
    {
        public IdentitySearchOptions SearchOptions { get; set; }

        public ICollection<Gid> CheckedDoors
        {
            get
            {
                // Drops entries that are not AccessControlGid and Gids whose catalog status is
                // missing or not a Door; the query runs only when the list below is built from it.
                var doors = CheckedObjects
                    .Select(device => device as AccessControlGid)
                    .Where(device => device != null)
                    .Select(device => GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatus(device))
                    .Where(device => device != null && device.EntityType.Equals(AccessControlEntityStatusType.Door));

                if (GuiManager.Instance != null)
                {
                                        return new List<Gid>(doors
                        .Select(door => door.Id));
                }
                return new List<Gid>();
            }
        }

        public DoorsRegion()
        {
            // Gives this region its own checked collection, wired to the same change handler.
            m_checkedObjects = new ObservableCollection<Gid>();
            m_checkedObjects.CollectionChanged += OnCheckedObjectsChanged_;
        }


        public override void SetDefaultObjectSelection(IGuiManagerBase guiManagerBase = null)
        {
            if (guiManagerBase == null)
            {
                guiManagerBase = GuiManager.Instance;
            }

            // The default cluster is worked out before the clear below, because it falls back to
            // the cluster of the current first checked Gid.
            var defaultClusterGid = GetDefaultClusterGid_(guiManagerBase);
            var identiesToSelect = GetIdentityDevicesToSelect_(guiManagerBase, defaultClusterGid).ToList();
            // Clearing runs UpdateObjectSelection_ on an empty list, which sets SelectedClusterGid
            // to null; the next line restores the default.
            m_checkedObjects.Clear();
            SelectedClusterGid = defaultClusterGid;

            // Replaces the existing ticks; each add fires UpdateObjectSelection_,
            // which can replace SelectedClusterGid.
            foreach (var door in identiesToSelect)
            {
                m_checkedObjects.Add(door);
            }

            // Raised explicitly because the adds change the collection's contents, not the
            // property reference.
            RaisePropertyChanged_(() => CheckedObjects);
            RaisePropertyChanged_(() => CheckedDoors);
        }


        public override ClusterGid GetSelectedSupportedClusterGid(IGuiManagerBase guiManagerBase)
        {
            // Outside CrossCut there is no cluster to report.
            if (guiManagerBase.ApplicationType != ApplicationType.CrossCut)
            {
                return null;
            }
            var supportedClusterGids = GetSupportedClusterGids_(guiManagerBase);

            if (!supportedClusterGids.Any())
            {
                return null;
            }

            var selectedClusterGid = GetSelectedClusterGid_();
            // The cluster of the first checked Gid is returned only when it supports identity
            // search; otherwise the result is null.
            if (supportedClusterGids.Contains(selectedClusterGid))
            {
                return selectedClusterGid;
            }
            return null;
        }

        private ClusterGid GetDefaultClusterGid_(IGuiManagerBase guiManagerBase)
        {
            if (guiManagerBase.ApplicationType != ApplicationType.CrossCut)
            {
                return null;
            }

            var gm = guiManagerBase as GuiManager;
            var supportedClusterGids = GetSupportedClusterGids_(guiManagerBase);

            if (!supportedClusterGids.Any())
            {
                return null;
            }

            // Order of choice: the cluster of the selection manager's selected object, then the
            // cluster of the first checked Gid, then the first supported cluster.
            if (gm.SelectionManager != null)
            {
                var lastSelectedObject = gm.SelectionManager.SelectedObject;
                if (lastSelectedObject != null && supportedClusterGids.Contains(lastSelectedObject.ToClusterGid))
                {
                    return lastSelectedObject.ToClusterGid;
                }
            }

            var selectedClusterGid = GetSelectedClusterGid_();

            if (supportedClusterGids.Contains(selectedClusterGid))
            {
                return selectedClusterGid;
            }

            return supportedClusterGids
                .FirstOrDefault();
        }

        protected override void UpdateObjectSelection_()
        {
            // The cluster comes from the first checked Gid; an empty list gives null.
            var selectedIdentity = CheckedObjects.FirstOrDefault();
            SelectedClusterGid = selectedIdentity != null ? selectedIdentity.ToClusterGid : null;
            SearchOptions.SelectedDevicesChanged();
            RaisePropertyChanged_(() => CheckedDoors);
        }

        private IEnumerable<Gid> GetIdentityDevicesToSelect_(IGuiManagerBase guiManager, ClusterGid clusterGid)
        {
            AccessControlGid doorId = null;

            if (guiManager.ApplicationType == ApplicationType.CrossCut)
            {
                // In CrossCut a null cluster means no supported cluster was found, so nothing is
                // selected.
                if (clusterGid == null)
                {
                    return new List<Gid>();
                }

                doorId = ClusterOps.GetAllDoorsUnderCluster(clusterGid, guiManager)
                    .FirstOrDefault();
            }
            else if (guiManager.ApplicationType == ApplicationType.Stcss)
            {
                // Stcss has no cluster; the first catalog entry of type Door is used, or null when
                // there is none.
                doorId = guiManager.SystemCatalog
                    .AccessControlEntityStatuses
                    .FirstOrDefault(entity => entity.EntityType == AccessControlEntityStatusType.Door)?
                    .Id;
            }

            // Checks that a door exists at all; the doors returned are then all the doors under
            // the cluster, or the found door when there is no cluster.
            if (doorId == null)
            {
                return new List<Gid>();
            }

            return clusterGid != null
                ? ClusterOps.GetAllDoorsUnderCluster(clusterGid, guiManager)
                : new List<Gid> { doorId };
        }

        private IEnumerable<ClusterGid> GetSupportedClusterGids_(IGuiManagerBase guiManagerBase)
        {
            // Returns null rather than an empty sequence outside CrossCut; both callers check the
            // application type before calling.
            if (guiManagerBase.ApplicationType != ApplicationType.CrossCut)
            {
                return null;
            }
            return ClusterOps.GetAllAuthenticatedClustersSupportingIdentitySearch(guiManagerBase as GuiManager)
                .Select(cluster => cluster.Id.ToClusterGid);
        }

        private ClusterGid GetSelectedClusterGid_()
        {
            // Gives the cluster of the first checked Gid, or null when nothing is checked.
            if (CheckedObjects != null && CheckedObjects.Any())
            {
                return CheckedObjects.FirstOrDefault()?.ToClusterGid;
            }
            return null;
        }
    }
}
