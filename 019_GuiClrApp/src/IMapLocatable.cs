using System.Windows;

using GuiClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Controls;

using EagleCs;

namespace GuiClr.App
{
    /// <summary>
    /// Implemented by devices that can be shown on a map.
    /// </summary>
    public interface IMapLocatable
    {
        /// <summary>
        /// Gets or sets a value indicating whether the View on Map feature is enabled for this device.
        /// </summary>
        bool IsShowOnMapEnabled { get; set; }
    }
}
