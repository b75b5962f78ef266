// Stand-in for the native client engine's device events (the engine is a host program that is not
// rebuilt here; see README): the values that 023's EventCategoryDevice and EventDeviceFaceMatchStart
// read from the engine's event. The engine built these events from the site's event stream; the
// stand-in receives no events, so it only holds the values an event is made with.
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public abstract partial class EventCategoryDevice
    {
        protected EventCategoryDevice(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public DeviceGid DeviceGid { get; }
    }

    public partial class EventDeviceFaceMatchStart
    {
        public EventDeviceFaceMatchStart(DeviceGid deviceGid, FaceGid faceGid, DateTime startTime, DateTime faceTime, IRoiGeometry faceRoi, List<string> watchListNames, string shortDescription, string longDescription)
            : base(deviceGid)
        {
            FaceGid = faceGid;
            StartTime = startTime;
            FaceTime = faceTime;
            FaceRoi = faceRoi;
            WatchListNames = watchListNames ?? new List<string>();
            ShortDescription = shortDescription;
            LongDescription = longDescription;
        }

        public string ShortDescription { get; }
        public string LongDescription { get; }
        public List<string> WatchListNames { get; }
        public FaceGid FaceGid { get; }
        public DateTime StartTime { get; }
        public DateTime FaceTime { get; }
        public IRoiGeometry FaceRoi { get; }
        /// <summary>The name the engine gives the event (018's FocusAttentionEventFactory hands it to FaceAlarmEvent).</summary>
        public string EventName { get; set; }
    }
}
