using System;
using System.Globalization;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// One picker for date and time together (TimeRangePicker's start and end): the date and the
    /// time of day, to the second, in the user's short date and long time patterns.
    /// </summary>
    public class MergedDateTimePicker : DateTimePicker
    {
        public MergedDateTimePicker()
        {
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            Format = DateTimePickerFormat.Custom;
            CustomFormat = format.ShortDatePattern + " " + format.LongTimePattern;
        }

        /// <summary>
        /// Raised when the date or time changes, by the user or by setting DateTime.
        /// </summary>
        public event EventHandler DateTimeChanged;

        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            DateTimeChanged?.Invoke(this, e);
        }
    }
}
