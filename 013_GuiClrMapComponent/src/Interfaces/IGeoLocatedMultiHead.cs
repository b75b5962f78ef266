using GuiClr.App;
using System.Collections.Generic;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// A located entity made of several child devices.
    /// </summary>
    public interface IGeoLocatedMultiHead : IGeoLocatedEntity
    {
        /// <summary>
        /// child Ids in camera order.
        /// </summary>
        IEnumerable<DeviceGid> ChildIds { get; }
    }
}
