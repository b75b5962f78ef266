/*
 * Converts between a domain TimeRange and a Telerik SelectionRange<DateTime>. It turns times into
 * local time on the way to the control and back into universal time on the way back. Any other
 * value gives Binding.DoNothing.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls;
using E = EagleCs;

namespace GuiClr.Conv
{
    public class TelerikTimeRangeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is E.TimeRange timeRange)
            {
                // Each endpoint is converted on its own, in the same start and end order.
                return new SelectionRange<DateTime>(
                                EagleClr.DateTimeOps.ToLocalTime(timeRange.StartTime),
                                EagleClr.DateTimeOps.ToLocalTime(timeRange.EndTime));
            }
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is SelectionRange<DateTime> selectionRange)
            {
                // Reverses Convert, so a range that goes through both directions ends up in
                // universal time again.
                return new E.TimeRange(
                                EagleClr.DateTimeOps.ToUniversalTime(selectionRange.Start),
                                EagleClr.DateTimeOps.ToUniversalTime(selectionRange.End));
            }
            return Binding.DoNothing;
        }
    }
}
