/*
 * Search result tied to a recording device and time range that also names a second device, the
 * digital input, fixed at construction.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultDigitalInput : SearchResult
    {
        public SearchResultDigitalInput(App.DeviceGid device, DateTime startTime, DateTime endTime,
            App.DeviceGid digitalInputDevice)
            : base(device, startTime, endTime)
        {
            DigitalInputDevice = digitalInputDevice;
        }

        public override SearchResultType Type { get { return SearchResultType.DigitalInput; } }

        public virtual App.DeviceGid DigitalInputDevice { get; }
    }
}
