/*
 * Supplies hour-level label formatters for a Telerik TimeBar interval, choosing a 24-hour or a
 * 12-hour format by whether the current culture's long time pattern contains an upper-case "H".
 * The point formatters are chosen once for the whole type in the static constructor. The span
 * formatters are built on the first call to GetIntervalSpanFormatters for each instance and then
 * cached.
 */
using System;
using System.Globalization;
using Telerik.Windows.Controls.TimeBar;

namespace GuiClr.Conv
{
    public class HourFormatterProvider : IIntervalFormatterProvider
    {
        /// <summary>
        /// Shared by every instance and fixed when the type is first used, so a later change of the
        /// current culture does not switch the format.
        /// </summary>
        static private Func<DateTime, string>[] m_formatters;
        private Func<DateTime, string>[] m_intervalSpanFormatters;
        
        static HourFormatterProvider()
        {
            if ((DateTimeFormatInfo.CurrentInfo != null) &&
                (DateTimeFormatInfo.CurrentInfo.LongTimePattern.Contains("H")))
            {
                m_formatters = new Func<DateTime, string>[]
                {
                    date => date.ToString("H:mm"),
                    date => date.ToString("HH"),
                };
            }
            else
            {
                m_formatters = new Func<DateTime, string>[]
                {
                    date => date.ToString("h:mm tt"),
                    date => date.ToString("htt"),
                };
            }
        }

        public Func<DateTime, string>[] GetFormatters(IntervalBase interval)
        {
            return m_formatters;
        }

        public Func<DateTime, string>[] GetIntervalSpanFormatters(IntervalBase interval)
        {
            // Built once per instance; each lambda captures the interval passed on this first
            // call, and later calls return the same array.
            if (m_intervalSpanFormatters == null)
            {
                if ((DateTimeFormatInfo.CurrentInfo != null) &&
                    (DateTimeFormatInfo.CurrentInfo.LongTimePattern.Contains("H")))
                {
                    m_intervalSpanFormatters = new Func<DateTime, string>[]
                    {
                        date => String.Format("{0} - {1}", date.ToString("H:mm"), interval.IncrementByCurrentInterval(date).ToString("H:mm"))
                    };
                }
                else
                {
                    m_intervalSpanFormatters = new Func<DateTime, string>[]
                    {
                        date => String.Format("{0} - {1}", date.ToString("h:mm tt"), interval.IncrementByCurrentInterval(date).ToString("h:mm tt"))
                    };
                }
            }
            return m_intervalSpanFormatters;
        }
    }
}
