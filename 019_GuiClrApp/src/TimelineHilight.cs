/*
 * Immutable value types that describe what a timeline highlights. One marks a device over a start
 * and end time, and the other marks a bookmark. Values are stored exactly as passed, with no range
 * or null checks.
 */
using System;

namespace GuiClr.App
{
    public class TimelineHilightDevice : ITimelineHilight
    {
        public TimelineHilightDevice(DeviceGid device, DateTime startTime, DateTime endTime)
        {
            m_device = device;
            m_startTime = startTime;
            m_endTime = endTime;
        }

        public DeviceGid Device => m_device;
        public DateTime StartTime => m_startTime;
        public DateTime EndTime => m_endTime;

        // members
        private DeviceGid m_device;
        private DateTime m_startTime;
        private DateTime m_endTime;
    }

    public class TimelineHilightBookmark : ITimelineHilight
    {
        public TimelineHilightBookmark(BookmarkGid bookmark)
        {
            m_bookmark = bookmark;
        }

        public BookmarkGid Bookmark => m_bookmark;

        // members
        private BookmarkGid m_bookmark;
    }
}
