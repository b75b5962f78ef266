using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Distance overlay interface.
    /// </summary>
    public interface IDistanceOverlay : IMetadataOverlay
    {
        /// <summary>
        /// The object IDs that are highlighted.
        /// </summary>
        ISet<uint> ObjectIds { get; set; }

        /// <summary>
        /// The object ID pairs that are highlighted.
        /// </summary>
        ISet<ObjectIdPair> ObjectIdPairs { get; set; }
    }
}
