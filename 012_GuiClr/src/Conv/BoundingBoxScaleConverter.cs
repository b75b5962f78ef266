/*
 * Takes a Size, divides its smaller side by 100, and clamps the result to between 0.75 and 1.3. A
 * value that is not a Size, or an empty Size, returns the integer 0 instead of a double.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.Conv {
    public class BoundingBoxScaleConverter : SingletonConverter<BoundingBoxScaleConverter>, IValueConverter {
        #region constants
        private const double k_maximumScaleSize = 1.3; // 130%
        private const double k_minimumScaleSize = 0.75; // 75%
        #endregion

        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) {
            if (!(value is Size)) {
                return 0;
            }
            Size size = (Size)value;
            if (size.IsEmpty) {
                return 0;
            }
            double height = size.Height;
            double width = size.Width;
            double widthScale = height / 100; // ratio to determine scale of thickness
            // Examples: 200 by 90 gives min(2.0, 0.9) = 0.9, which is inside the range. 300 by 400
            // gives 3.0, clamped to 1.3. 50 by 60 gives 0.5, raised to 0.75.
            double scale = Math.Min(width / 100, widthScale); // determine minimum
            if (scale > k_maximumScaleSize) {
                scale = k_maximumScaleSize;
            }
            else if (scale < k_minimumScaleSize) {
                scale = k_minimumScaleSize;
            }

            return scale;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }
}
