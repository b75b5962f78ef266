using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Compares the cluster's buildings against the uploaded data to decide whether they are
    /// outdated.
    /// </summary>
    public interface IUpdateFloorPlanViewModel
    {
        /// <summary>
        /// Determines if the building we are updating is outdated
        /// </summary>
        void CheckOutdated(List<IBuilding> buildingsInCluster, ClusterGid clusterGid);
    }
}
