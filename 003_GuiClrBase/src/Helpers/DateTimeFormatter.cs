namespace GuiClr.Base.Helpers
{
    using EagleClr;
    using System;
    using System.Globalization;

    /// <summary>
    /// Formats dates and times against a private copy of the current culture's settings, so changes
    /// made here never affect the culture itself.
    /// </summary>
    public class DateTimeFormatter : IDisposable
    {
        private String m_pYearMonthShortPattern;
        private String m_pYearMonthShortestPattern;
        private String m_pYearMonthDayShortestPattern;
        private String m_pHourAmPmPattern;
        private String m_pDateLabelPattern;
        private Boolean m_bUseAmPm;
        private DateTimeFormatInfo m_pDateFormat;

        public DateTimeFormatter()
        {
            // Load the current culture of the client OS.
            CultureInfo currentCulture = CultureInfo.CurrentCulture;

            // Clone DateTime format info.
            DateTimeFormatInfo pClonedDateTimeInfo = (DateTimeFormatInfo)currentCulture.DateTimeFormat.Clone();

            // Initialize date/time formatter.
            m_pDateFormat = pClonedDateTimeInfo;

            // We will use manual date formatting in some cases.
            m_pYearMonthShortPattern = "MMMM yy";
            // These fixed patterns use culture month and day names but a fixed field order, such
            // as "Jan 24" for "MMM yy".
            m_pYearMonthShortestPattern = "MMM yy";
            m_pYearMonthDayShortestPattern = "MMM d, yy";
            m_pHourAmPmPattern = "h tt";
            m_pDateLabelPattern = "MMMM dd, yyyy";
            // A long time pattern with no uppercase "H" means a 12-hour clock; for "h:mm:ss tt"
            // this is true, for "HH:mm:ss" false.
            m_bUseAmPm = !pClonedDateTimeInfo.LongTimePattern.Contains("H");

            // This matches every English culture, not just US English, since only the two-letter
            // language code is checked.
            if (currentCulture.TwoLetterISOLanguageName == "en")
            {
                // Use slightly customized date time formatting for the US English culture.
                m_pDateFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
                m_pDateFormat.ShortDatePattern = "ddd, MMM dd, yyyy";
            }
        }

        ~DateTimeFormatter()
        {
            Destruct_();
        }

        private void Destruct_()
        {
        }

        protected virtual void Dispose(Boolean bDisposing)
        {
            if (bDisposing)
            {
                // Call the class' destruct method.
                Destruct_();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public String Year(ref DateTime dateTime)
        {
            return dateTime.ToString("yyyy", m_pDateFormat);
        }

        public String YearShort(ref DateTime dateTime)
        {
            return dateTime.ToString("yy", m_pDateFormat);
        }

        public String YearMonth(ref DateTime dateTime)
        {
            return dateTime.ToString("y", m_pDateFormat);
        }

        public String YearMonthShort(ref DateTime dateTime)
        {
            return dateTime.ToString(m_pYearMonthShortPattern, m_pDateFormat);
        }

        public String YearMonthShortest(ref DateTime dateTime)
        {
            return dateTime.ToString(m_pYearMonthShortestPattern, m_pDateFormat);
        }

        public String YearMonthDay(ref DateTime dateTime)
        {
            return dateTime.ToString("D", m_pDateFormat);
        }

        public String YearMonthDayShort(ref DateTime dateTime)
        {
            return dateTime.ToString("d", m_pDateFormat);
        }

        public String YearMonthDayShortest(ref DateTime dateTime)
        {
            return dateTime.ToString(m_pYearMonthDayShortestPattern, m_pDateFormat);
        }

        public String Month(ref DateTime dateTime)
        {
            return dateTime.ToString("MMMM", m_pDateFormat);
        }

        public String MonthShort(ref DateTime dateTime)
        {
            return dateTime.ToString("MMM", m_pDateFormat);
        }

        public String Day(ref DateTime dateTime)
        {
            // "%d" forces a custom day number; plain "d" would be the short date standard format.
            return dateTime.ToString("%d", m_pDateFormat);
        }

        public String DayOfWeek(Int32 dayIdx)
        {
            if (dayIdx >= 0 && dayIdx < 7)
            {
                // The index follows System.DayOfWeek order, 0 being Sunday; out-of-range values
                // give an empty string.
                return m_pDateFormat.DayNames[dayIdx];
            }

            return "";
        }

        public String DayOfWeekShort(Int32 dayIdx)
        {
            if (dayIdx >= 0 && dayIdx < 7)
            {
                return m_pDateFormat.ShortestDayNames[dayIdx];
            }

            return "";
        }

        public String Hour(ref DateTime dateTime)
        {
            if (m_bUseAmPm)
            {
                return dateTime.ToString(m_pHourAmPmPattern, m_pDateFormat);
            }
            else
            {
                // "%H" yields the 24-hour hour without a leading zero; a lone "H" would be
                // rejected as a format string.
                return dateTime.ToString("%H", m_pDateFormat);
            }
        }

        public String HourMinute(ref DateTime dateTime)
        {
            return dateTime.ToString("t", m_pDateFormat);
        }

        public String HourMinuteSecond(ref DateTime dateTime)
        {
            return dateTime.ToString("T", m_pDateFormat);
        }

        public String HourMinuteSecondMillisecond(ref DateTime dateTime)
        {
            if (!m_bUseAmPm)
            {
                // The millisecond part uses the time separator too, so 14:05:09.7 prints as
                // "14:05:09:007".
                return String.Format("{0}{1}{2:d2}{3}{4:d2}{5}{6:d3}",
                                     dateTime.Hour, m_pDateFormat.TimeSeparator,
                                     dateTime.Minute, m_pDateFormat.TimeSeparator,
                                     dateTime.Second, m_pDateFormat.TimeSeparator,
                                     dateTime.Millisecond);
            }
            else
            {
                Int32 iHour = dateTime.Hour;
                // Converts to a 12-hour clock: 0 becomes 12, 13 becomes 1 and 12 stays 12.
                if (iHour > 12)
                {
                    iHour -= 12;
                }
                if (iHour == 0)
                {
                    iHour = 12;
                }

                String pAmPm = dateTime.ToString("tt", m_pDateFormat);

                return String.Format("{0}{1}{2:d2}{3}{4:d2}{5}{6:d3} {7}",
                                     iHour, m_pDateFormat.TimeSeparator,
                                     dateTime.Minute, m_pDateFormat.TimeSeparator,
                                     dateTime.Second, m_pDateFormat.TimeSeparator,
                                     dateTime.Millisecond, pAmPm);
            }
        }

        public String HourMinuteSecondWithoutAmPm(ref DateTime dateTime)
        {
            if (!m_bUseAmPm)
            {
                return dateTime.ToString("T", m_pDateFormat);
            }
            else
            {
                Int32 iHour = dateTime.Hour;
                if (iHour > 12)
                {
                    iHour -= 12;
                }
                if (iHour == 0)
                {
                    iHour = 12;
                }

                return String.Format("{0}{1}{2:d2}{3}{4:d2}",
                                     iHour, m_pDateFormat.TimeSeparator,
                                     dateTime.Minute, m_pDateFormat.TimeSeparator,
                                     dateTime.Second);
            }
        }

        public String MilliSecond(Int32 milliSeconds)
        {
            // Pads to three digits, so 7 gives ".007"; values of 1000 or more print in full.
            return String.Format(".{0:d3}", milliSeconds);
        }

        public String DateLabel(ref DateTime dateTime)
        {
            return dateTime.ToString(m_pDateLabelPattern, m_pDateFormat);
        }

        public String AmPm(ref DateTime dateTime)
        {
            return dateTime.ToString("tt", m_pDateFormat);
        }

        public String DayAndTime(ref DateTime dateTime)
        {
            return dateTime.ToString("G", m_pDateFormat);
        }

        public String DayAndTimeShort(ref DateTime dateTime)
        {
            return dateTime.ToString("g", m_pDateFormat);
        }

        public Boolean UseAmPm()
        {
            return m_bUseAmPm;
        }

        public String AmDesignator()
        {
            return m_pDateFormat.AMDesignator;
        }

        public String PmDesignator()
        {
            return m_pDateFormat.PMDesignator;
        }

        public String TimeSeparator()
        {
            return m_pDateFormat.TimeSeparator;
        }

        /// <summary>
        /// A time stamp that can stand in a file name: year to second, digits and hyphens only and
        /// in any culture, so names sort by time ("2026-05-04_09-30-15").
        /// </summary>
        public String FileSystemAwareTimeStamp(ref DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The file-name time stamp with the milliseconds after it ("2026-05-04_09-30-15-250"), so
        /// exports started within one second get apart names.
        /// </summary>
        public String FileSystemAwareMillisecondTimeStamp(ref DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd_HH-mm-ss-fff", CultureInfo.InvariantCulture);
        }
    };
}
