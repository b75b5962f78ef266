using System.Collections.Generic;
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Finds devices that are placed outside of any building.
    /// </summary>
    public interface IOutdoorObjectDetector
    {
        /// <summary>
        /// Detects the outdoor devices and returns their info.
        /// </summary>
        Task<IEnumerable<IGeoLocatedEntity>> RetrieveOutdoorDevicesAsync();

        /// <summary>
        /// Detects the outdoor devices for a given cluster. And returns their info.
        /// </summary>
        Task<IEnumerable<IGeoLocatedEntity>> RetrieveOutdoorDevicesForClusterAsync(ClusterInfo clusterInfo);
    }
}
