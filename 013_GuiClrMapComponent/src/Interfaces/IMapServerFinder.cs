using System;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Contract interface that defines a finder given some rules, where is the optimal geometrically situated Map device.
    /// </summary>
    public interface IMapServerFinder : IDisposable
    {
        /// <summary>
        /// Attempts to find a valid and active Map device to communicate with.
        /// </summary>
        IServerInfo FindOptimalServer();
    }
}
