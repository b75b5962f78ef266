using System;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// The SeamlessDataTransfer observable will inform of map data upload events happening.
    /// </summary>
    public interface ISeamlessDataTransfer : IMapDataObservable, IMapSeamlessObserver, IMapModeObserver, IDisposable
    {
        /// <summary>
        /// The cluster that a seamless upload is sent to.
        /// </summary>
        ClusterInfo ClusterInfoToUpload { get; set; }
    }
}
