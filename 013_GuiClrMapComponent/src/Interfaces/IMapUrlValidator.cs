using System;
using GuiClr.App;
using GuiClr.App.ValidationResults;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// MapUrlValidator
    /// </summary>
    public interface IMapUrlValidator : IDisposable
    {
        /// <summary>
        /// Attempts to build a valid Map URL given an ServerInfo object containing the device id and IP address of a valid device.
        /// Returns ValidationResult object with validation results and the URL on success.
        /// </summary>
        ValidationResult<string> ValidateMapUrl(IServerInfo server);
    }
}
