/*
 * Converts a Color to a new SolidColorBrush of that colour, and a SolidColorBrush back to its
 * Color. Null passes through as null in both directions. Any other type throws
 * InvalidOperationException naming that type.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace GuiClr.Conv {

    [ValueConversion(typeof(Color), typeof(SolidColorBrush))]
    public class ColorToSolidColorBrushConverter : SingletonConverter<ColorToSolidColorBrushConverter>, IValueConverter {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return null;
            }

            if (value is Color) {
                // Each call builds a new brush; the brush is not frozen.
                return new SolidColorBrush((Color)value);
            }

            throw new InvalidOperationException("Unsupported type [" + value.GetType().Name + "]");
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return null;
            }

            if (value is SolidColorBrush) {
                // Only the brush's Color comes back, so its Opacity or any transform on it is
                // dropped.
                return ((SolidColorBrush)value).Color;
            }

            throw new InvalidOperationException("Unsupported type [" + value.GetType().Name + "]");
        }
    }
}
