using System;
using System.Net.Http;
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// MapHttpClient
    /// </summary>
    public interface IMapHttpClient : IDisposable
    {
        /// <summary>
        /// The retry timer defaults to 5000 ms, the value Level passes explicitly.
        /// </summary>
        Task<string> GetLevelFloorplanData(GuiClr.App.ClusterInfo targetCluster, GuiClr.App.ILevel level, int retrySleepTimerMs = 5000);

        Task<string> GetFloorplanSourceData(GuiClr.App.ClusterInfo targetCluster, GuiClr.App.ILevel level, int retrySleepTimer = 5000);
       
        /// <summary>
        /// Posts the raster image to the level.
        /// </summary>
        Task<HttpResponseMessage> PostLevelFloorplanData(ClusterInfo targetCluster, ILevel level);

        /// <summary>
        /// Posts the SVG to the level.
        /// </summary>
        Task<HttpResponseMessage> PostLevelSourceFile(ClusterInfo targetCluster, ILevel level);
    }
}
