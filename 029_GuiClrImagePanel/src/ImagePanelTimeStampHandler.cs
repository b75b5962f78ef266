/*
 * Limits how often the live timestamp overlay is refreshed. The interval in milliseconds is read
 * from configuration once, at construction.
 */
using GuiClr.App;
using GuiClr.App.Helpers;
using System;

namespace GuiClr.ImagePanel
{
    public class ImagePanelTimeStampHandler
    {
        readonly IDateTimeService m_dateTimeService;
        DateTime m_liveTimestampPrevRefresh;
        readonly int m_liveTimestampOverlayRefreshRate;

        public ImagePanelTimeStampHandler(IDateTimeService dateTimeService)
        {
            m_dateTimeService = dateTimeService;

            m_liveTimestampOverlayRefreshRate = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.LiveTimestampOverlayRefreshRate_ms);
            m_liveTimestampPrevRefresh = m_dateTimeService.UtcNow;
        }

        public bool ShouldRefreshTimeStampString()
        {
            // Example with a rate of 500: the last refresh was at 0 ms, a call at 300 ms returns
            // false, and a call at 520 ms returns true and resets the mark. A rate of zero or less
            // makes every call true.
            var shouldRefresh = (m_dateTimeService.UtcNow - m_liveTimestampPrevRefresh).TotalMilliseconds >= m_liveTimestampOverlayRefreshRate;
            if (shouldRefresh)
            {
                m_liveTimestampPrevRefresh = m_dateTimeService.UtcNow;
            }

            return shouldRefresh;
        }
    }
}
