using System.Threading.Tasks;
using System.Windows;
using GuiClr.App;
using GuiClr.App.Helpers;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// This will automatically place devices on the map given specific conditions.
    /// </summary>
    public interface IMapAutoDevicePlacer
    {
        /// <summary>
        /// Both operations are asynchronous because they update device placement on the map.
        /// </summary>
        Task RemoveAllDevicesFromMap();
        Task ScatterDevicesOnMap();
    }
}
