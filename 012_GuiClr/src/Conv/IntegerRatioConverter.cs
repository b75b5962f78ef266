/*
 * Rounds RatioConverter's result to an Int32 in both directions: each call forwards its arguments
 * to RatioConverter.Instance, parses the result's text as a double and returns 0 if that fails.
 * Math.Round to zero places rounds midpoints to even, so 2.5 gives 2 and 3.5 gives 4.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace GuiClr.Conv
{
    [ValueConversion(typeof(Int32), typeof(Int32))]
    public class IntegerRatioConverter : SingletonConverter<IntegerRatioConverter>, IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            double ratio;
            if (!double.TryParse(RatioConverter.Instance.Convert(value, targetType, parameter, culture).ToString(), out ratio))
            {
                return 0;
            }
            return (Int32)Math.Round(ratio, 0);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            double ratio;
            if (!double.TryParse(RatioConverter.Instance.ConvertBack(value, targetType, parameter, culture).ToString(), out ratio))
            {
                return 0;
            }
            return (Int32)Math.Round(ratio, 0);
        }
    }
}
