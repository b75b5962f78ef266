using System.Collections.Generic;
using GuiClr.App;
using GuiClr.SystemTree;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// What the save-view dialog edits for a view panel: its name, logical id and place in the site
    /// tree, the cluster it is saved in (from the ones offered), and its layout's size.
    /// </summary>
    public class SavedViewPanelSettings : SiteViewItemInfo
    {
        public SavedViewPanelSettings(SavedViewGid gid)
        {
            Gid = gid;
        }

        public IList<ClusterInfo> Clusters
        {
            get { return m_clusters; }
            set { SetValue_(ref m_clusters, value, () => Clusters); }
        }

        public ClusterInfo SelectedCluster
        {
            get { return m_selectedCluster; }
            set { SetValue_(ref m_selectedCluster, value, () => SelectedCluster); }
        }

        public uint LogicalId
        {
            get { return m_logicalId; }
            set { SetValue_(ref m_logicalId, value, () => LogicalId); }
        }

        public int NumRows
        {
            get { return m_numRows; }
            set { SetValue_(ref m_numRows, value, () => NumRows); }
        }

        public int NumCols
        {
            get { return m_numCols; }
            set { SetValue_(ref m_numCols, value, () => NumCols); }
        }

        /// <summary>
        /// Whether the site tree location can be chosen (the servers support it).
        /// </summary>
        public bool ShowLocation
        {
            get { return m_bShowLocation; }
            set { SetValue_(ref m_bShowLocation, value, () => ShowLocation); }
        }

        private IList<ClusterInfo> m_clusters = new List<ClusterInfo>();
        private ClusterInfo m_selectedCluster;
        private uint m_logicalId;
        private int m_numRows;
        private int m_numCols;
        private bool m_bShowLocation;
    }
}
