using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Conv
{
    /// <summary>
    /// Scales a number by the ratio given as parameter; ConvertBack divides by it.
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public class RatioConverter : SingletonConverter<RatioConverter>, IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture) * System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture) / System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
        }
    }
}
