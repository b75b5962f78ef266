/*
 * Shows a float or double fraction as a localized percentage string: the value becomes a decimal,
 * is multiplied by 100 and rounded, then applied to the "FloatPercentageConverterString" format.
 * Other value types return Binding.DoNothing so the target keeps its value; converting back
 * returns null.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Windows.Data;
    using System.Globalization;

    using EagleClr;

    [ValueConversion(typeof(float), typeof(string))]
    public class FloatPercentageConverter : SingletonConverter<FloatPercentageConverter>, IValueConverter
    {
        /// <summary>
        /// Never assigned, so it is zero and percentages round to whole numbers unless a parameter
        /// says otherwise.
        /// </summary>
        private static readonly int k_numDecimals; // Default number of decimal places to show.

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            decimal numeric;

            if (value is float)
            {
                var fl = (float)value;
                numeric = new decimal(fl);
            }
            else if (value is double)
            {
                var dbl = (double)value;
                numeric = new decimal(dbl);
            }
            else
            {
                return Binding.DoNothing;
            }

            int numDecimals = k_numDecimals;
            if (parameter != null)
            {
                // On text that is not a whole number TryParse sets numDecimals to zero, so 0.12346
                // with "2" gives 12.35 but with "x" gives 12.
                Int32.TryParse((string)parameter, out numDecimals);
            }

            var formatStr = Localization.GetString("FloatPercentageConverterString");
            return formatStr % Decimal.ToDouble(Decimal.Round(numeric * 100, numDecimals));
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
