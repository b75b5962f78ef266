/*
 * Exposes ClusterOps' static cluster queries through the IClusterUtils instance interface.
 * Arguments and results pass straight through, with no checks or caching, so null inputs reach
 * ClusterOps as given.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// Implemtation for <see cref="IClusterUtils"/>.
    /// </summary>
    public class ClusterUtils : IClusterUtils
    {
        /// <summary>
        /// <see cref="IClusterUtils.GetAllEntityInfosUnderCluster(ClusterGid)"/>
        /// </summary>
        public IEnumerable<IEntityInfo> GetAllEntityInfosUnderCluster(ClusterGid clusterGid)
        {
            return ClusterOps.GetAllEntityInfosUnderCluster(clusterGid);
        }

        /// <summary>
        /// <see cref="IClusterUtils.IsClusterInfoValid(ClusterInfo)"/>
        /// </summary>
        public bool IsClusterInfoValid(ClusterInfo clusterInfo)
        {
            return ClusterOps.IsClusterInfoValid(clusterInfo);
        }
    }
}
