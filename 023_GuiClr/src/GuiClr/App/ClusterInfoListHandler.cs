/*
 * Reports cluster changes, with added clusters as full info and removed ones only by id.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void ClusterInfoListHandler(
        IEnumerable<ClusterInfo> pAddedClusters,
        IEnumerable<ClusterGid> pRemovedClusters
    );
}
