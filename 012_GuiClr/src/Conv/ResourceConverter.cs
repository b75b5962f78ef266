/*
 * Turns a resource key bound as the value into a localized string, a bitmap image source or a
 * vector drawing. The converter parameter names the kind, is matched case-insensitively and
 * defaults to string. A key that is not a string, an unknown kind, or a missing image or drawing
 * gives Binding.DoNothing, which leaves the target unchanged. A missing or empty string gives
 * String.Empty instead.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using DrawingBrushes = System.Drawing.Brushes;
using DrawingColor = System.Drawing.Color;
using DrawingBrush = System.Drawing.Brush;
using DrawingPen = System.Drawing.Pen;
using MediaBrush = System.Windows.Media.Brush;
using MediaColor = System.Windows.Media.Color;
using MediaPen = System.Windows.Media.Pen;
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.Res;
using String = System.String;

namespace GuiClr.Conv
{
    [ValueConversion(typeof(object), typeof(object))]
    public class ResourceConverter : SingletonConverter<ResourceConverter>, IValueConverter
    {
        /// <summary>
        /// Matched against the lower-cased parameter, so these values must stay lower case.
        /// </summary>
        public const String StringType = "string";
        public const String ImageSourceType = "imagesource";
        public const String VectorSourceType = "drawinggroup";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object convertedValue;

            String argumentType = parameter as String;
            String resourceKey = value as String;

            if (resourceKey == null)
                return Binding.DoNothing;

            if (argumentType == null)
                argumentType = StringType;
            String lowerArgumentType = argumentType.ToLowerInvariant();

            switch (lowerArgumentType)
            {
                case StringType:
                    // The lookup result is turned into text with ToString and then tested, so an
                    // empty result falls through to String.Empty below.
                    convertedValue = Localization.GetString(resourceKey).ToString();
                    if (!String.IsNullOrEmpty((String)convertedValue))
                        break;

                    return String.Empty;

                case ImageSourceType:
                    Bitmap bitmap = ResourceLoader.GetBitmap(resourceKey);

                    if (bitmap == null)
                        return Binding.DoNothing;

                    // The bitmap is found first and converted to a WPF image source only when it
                    // exists.
                    convertedValue = ResourceLoader.ToImageSource(bitmap);
                    break;
                
                case VectorSourceType:
                    convertedValue = ResourceLoader.GetSvgSource(resourceKey);

                    if (convertedValue == null)
                        return Binding.DoNothing;

                    break;

                default:
                    return Binding.DoNothing;
            }

            return convertedValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way: a change in the target is never written back.
            return Binding.DoNothing;
        }
    }
}
