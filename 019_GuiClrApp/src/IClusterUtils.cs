/*
 * Declares listing every entity info under a cluster and checking whether a ClusterInfo is valid.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface IClusterUtils
    {
        IEnumerable<IEntityInfo> GetAllEntityInfosUnderCluster(ClusterGid clusterGid);
        bool IsClusterInfoValid(ClusterInfo clusterInfo);
    }
}
