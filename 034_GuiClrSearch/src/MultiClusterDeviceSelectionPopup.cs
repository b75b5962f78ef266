/*
 * Device selection popup that can list devices from several clusters and tracks whether the
 * checked selection has moved away from the cluster first checked. Its cluster list is derived
 * from the devices it shows. When there is more than one cluster, every cluster node starts
 * collapsed.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;

using GuiClr.App;
using GuiClr.Res;
using GuiClr.SystemTree;

namespace GuiClr.Search
{
    public class MultiClusterDeviceSelectionPopup : DeviceSelectionPopup
    {
        private readonly ClusterGid m_initiallyCheckedCluster;

        public MultiClusterDeviceSelectionPopup(EntityTypes entityTypes, IEnumerable<Gid> checkedObjects, IEnumerable<DeviceGid> devicesToShow)
            : base(entityTypes, checkedObjects)
        {
            // Null becomes an empty sequence, so the derived cluster lists can always be
            // enumerated.
            DevicesToShow = devicesToShow ?? Enumerable.Empty<DeviceGid>();

            // Remembers only the first distinct cluster among the initial checks, or the default
            // value when nothing is checked.
            m_initiallyCheckedCluster = CheckedObjects.Select(gid => gid.ToClusterGid).Distinct().FirstOrDefault();
        }

        private bool m_bIsSiteChange = false;
        public bool IsSiteChange
        {
            get { return m_bIsSiteChange; }
            set { SetValue_(ref m_bIsSiteChange, value, nameof(IsSiteChange)); }
        }

        public IEnumerable<ClusterGid> ClustersToShow
        {
            get { return DevicesToShow.Select(deviceGid => deviceGid.ToClusterGid).Distinct(); }
        }

        public IEnumerable<DeviceGid> DevicesToShow { get; }

        public IEnumerable<Gid> InitiallyCollapsedObjects
        {
            get
            {
                var allClusters = ClustersToShow.ToList();
                // A single cluster stays expanded; two or more clusters are all returned and so
                // start collapsed.
                return allClusters.Count > 1 ? allClusters.Cast<Gid>() : Enumerable.Empty<Gid>();
            }
        }

        protected override void OnDevicesCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            base.OnDevicesCollectionChanged_(sender, e);

            // Clearing every check resets the flag to false.
            if (CheckedObjects.Any() == false)
            {
                IsSiteChange = false;
                return;
            }

            // To determine if the user is selecting another site we need to see which cluster node they have selected
            IsSiteChange = CheckedObjects.Select(gid => gid.ToClusterGid).Any(clusterGid => m_initiallyCheckedCluster != clusterGid);
        }
    }
}
