/*
 * A single chart point: a time returned in local time, and a height used for both confidence
 * columns and star markers.
 */
using System;
using EagleClr;
namespace GuiClr.Search
{
    public class AppearanceSearchOverviewItem : ProxyBase
    {
        public AppearanceSearchOverviewItem(DateTime x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public DateTime X => DateTimeOps.ToLocalTime(m_x);

        public double Y => m_y;

        readonly double m_y;
        readonly DateTime m_x;
    }
}
