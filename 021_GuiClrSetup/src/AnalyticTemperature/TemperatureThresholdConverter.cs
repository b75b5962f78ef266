/*
 * WPF value converter that shows a Temperature as a plain number in the unit of the binding
 * culture's region: Celsius when the region is metric, Fahrenheit otherwise. It also builds a
 * Temperature back from an edited double in the same unit. Either direction returns
 * Binding.DoNothing when the culture is null or the value has another type, such as a boxed int,
 * which leaves the other side unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using GuiClr.Conv;
using GuiClr.Utils;

namespace GuiClr.Setup.AnalyticTemperature
{
    public class TemperatureThresholdConverter : SingletonConverter<TemperatureThresholdConverter>, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (culture == null)
            {
                return Binding.DoNothing;
            }

            var regionInfo = new RegionInfo(culture.LCID);
            if (value is Temperature temperature)
            {
                return regionInfo.IsMetric ? temperature.Celsius : temperature.Fahrenheit;
            }

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (culture == null)
            {
                return Binding.DoNothing;
            }

            var regionInfo = new RegionInfo(culture.LCID);
            if (value is double cachedValue)
            {
                return regionInfo.IsMetric ? Temperature.FromCelsius(cachedValue) : Temperature.FromFahrenheit(cachedValue);
            }

            return Binding.DoNothing;
        }
    }
}
