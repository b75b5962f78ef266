using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Entities;
using GuiClr.MapComponent.Parser.Interfaces;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Interface for classes that wish to provide helper methods for importing map data into the new Map Viewer.
    /// </summary>
    public interface IImportHelper
    {
        /// <summary>
        /// Turns the raw archive contents into map data using the supplied factory and parser.
        /// </summary>
        IMapData
            ProcessFileData(IFmtFileData fileData, IFmtFactory fmtFactory, IMapFmtParser fmtParser);

        /// <summary>
        /// Creates the buildings on the cluster, then reports through the observer once the floor
        /// plans have been uploaded.
        /// </summary>
        Task ConstructBuildings(ClusterInfo clusterInfo, IMapData fmtFileContent,
            IMapsRpcClient mapRpcClient, IMapHttpClient mapHttpClient, IMapDataObserver floorPlanUpdateObserver);
    }
}
