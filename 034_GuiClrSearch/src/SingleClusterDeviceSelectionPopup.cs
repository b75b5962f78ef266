/*
 * Device selection popup that also records the cluster of the first pre-checked object.
 */
using System.Collections.Generic;
using System.Linq;

using GuiClr.App;

namespace GuiClr.Search
{
    public class SingleClusterDeviceSelectionPopup : DeviceSelectionPopup
    {
        #region Private Members

        private readonly ClusterGid m_clusterGid;

        #endregion

        #region Constructor and Destructor

        public SingleClusterDeviceSelectionPopup(SystemTree.EntityTypes entityTypes, 
            IEnumerable<Gid> checkedObjects) : base(entityTypes, checkedObjects)
        {
            // With nothing checked, the cluster id keeps its default value; only the first object
            // is consulted, so objects from other clusters go unnoticed.
            if (checkedObjects.Any())
            {
                m_clusterGid = checkedObjects.FirstOrDefault().ToClusterGid;
            }
        }

        #endregion

        #region Properties

        public ClusterGid ClusterGid => m_clusterGid;

        #endregion
    }
}
