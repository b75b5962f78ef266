/*
 * Maps a value to a font weight: true, or any non-null value that is not a bool, gets the weight
 * named by the string parameter (Bold when there is none), while false and null get Normal.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    [ValueConversion(typeof(bool), typeof(FontWeight))]
    public class FontWeightConverter : SingletonConverter<FontWeightConverter>, IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            var parameterString = parameter as string;
            FontWeight fontWeight = FontWeights.Bold;

            if (parameterString != null)
                fontWeight = (FontWeight)new System.Windows.FontWeightConverter().ConvertFromString(parameterString);

            if (value is Boolean) return (bool)value ? fontWeight : FontWeights.Normal;

            return (value == null) ? FontWeights.Normal : fontWeight;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
