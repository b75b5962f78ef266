using EagleClr;
using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The outcome of a request for outdoor devices.
    /// </summary>
    public class GetOutdoorDevicesResult
    {
        /// <summary>
        /// The error returned by the request.
        /// </summary>
        public Error Error { get; }

        /// <summary>
        /// The outdoor devices returned by the request.
        /// </summary>
        public IEnumerable<IOutdoorDevice> OutdoorDevices { get; }

        /// <summary>
        /// Creates a <see cref="GetOutdoorDevicesResult"/>.
        /// </summary>
        public GetOutdoorDevicesResult(Error error, IEnumerable<IOutdoorDevice> devices)
        {
            Error = error;
            OutdoorDevices = devices;
        }
    }
}
