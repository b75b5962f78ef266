/*
 * Describes the start of a face match raised by a device: short and long descriptions, watch-list
 * names, the matched face's ID, start and face times, and the face region.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface IEventDeviceFaceMatchStart : IEventCategoryDevice
    {
        /// <summary>
        /// The new modifier hides the inherited IEventCategoryDevice.DeviceGid. Code typed as the
        /// base interface reads the base member, which an implementer may map separately.
        /// </summary>
        new DeviceGid DeviceGid { get; }
        string ShortDescription { get; }
        string LongDescription { get; }
        List<String> WatchListNames { get; }

        FaceGid FaceGid { get; }
        DateTime StartTime { get; }
        DateTime FaceTime { get; }
        IRoiGeometry FaceRoi { get; }
    }
}
