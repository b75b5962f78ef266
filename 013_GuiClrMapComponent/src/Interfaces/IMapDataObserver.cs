using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// This observer will observe any MapData update events like after a user uploads a floor plan.
    /// </summary>
    public interface IMapDataObserver
    {
        /// <summary>
        /// Gives the cluster whose floor plan changed so the observer can reload it.
        /// </summary>
        Task FloorPlanUploaded(ClusterGid clusterId);
    }
}
