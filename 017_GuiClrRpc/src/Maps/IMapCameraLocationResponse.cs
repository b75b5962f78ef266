using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Rpc.Maps
{
    /// <summary>
    /// Interface for all of the map camera location responses so we can use the same
    /// code to check for general and specific errors from all of them.
    /// </summary>
    public interface IMapCameraLocationResponse
    {
        /// <summary>
        /// If a specific error occurred for a specific camera location,
        /// this property contains a list of mapping from the location's Gid to that error.
        /// </summary>
        Dictionary<GuiClr.App.Gid, Error> SpecificErrors { get; }
    }
}
