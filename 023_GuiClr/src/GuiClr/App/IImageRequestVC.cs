/*
 * Requests still images for a device at a given size. Requests can be cancelled as a group, and
 * busy state is exposed both as a property and as an event.
 */
using System;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public interface IImageRequestVC
    {
        /// <summary>
        /// The Optional parameters carry no default value, so C# callers that omit them pass
        /// default values: DateTime.MinValue, false, null and 0.
        /// </summary>
        void RequestImage(BitmapSourceHandler bitmapHandler, DeviceGid device, UInt32 width, UInt32 height, [Optional]DateTime time, [Optional]DateTime minTime, [Optional]DateTime maxTime, [Optional]DateTime timeTol, [Optional]Boolean bLive, [Optional]Boolean bResolveDependentFrames, [Optional]Boolean bAspectCorrected, [Optional]IRoiGeometry roi, [Optional]UInt32 requestId);

        void CancelRequests();

        Boolean IsBusy { get; }
        event BoolHandler Busy;
    }
}
