/*
 * Extends a level with two asynchronous loaders that fetch floorplan image data and floorplan
 * source data for a target cluster through the map HTTP client.
 */
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Represents a Map level.
    /// </summary>
    public interface IMapLevel : ILevel
    {
        Task<string> LoadFloorplanData(IMapHttpClient mapHttpClient, ClusterInfo targetCluster);
        Task<string> LoadFloorplanSourceData(IMapHttpClient mapHttpClient, ClusterInfo targetCluster);
    }
}
