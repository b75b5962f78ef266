/*
 * A search result for one device and time span that also carries the door event it came from. The
 * base receives the device and times; this class only stores and exposes the event info.
 */
using EagleCs;
using GuiClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Audit;
using GuiClr.Commands;
using GuiClr.Res;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
    public class SearchResultDoorEvent : SearchResult, ISearchResultDoorEvent
    {
        private readonly IDoorEventInfo m_doorEventInfo;

        public SearchResultDoorEvent(IDoorEventInfo doorEventInfo, DeviceGid deviceGid, DateTime startTime, DateTime endTime)
            : base(deviceGid, startTime, endTime)
        {
            m_doorEventInfo = doorEventInfo;
        }

        public IDoorEventInfo DoorEventInfo => m_doorEventInfo;
    }
}
