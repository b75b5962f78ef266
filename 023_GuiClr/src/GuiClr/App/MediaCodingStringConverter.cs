/*
 * Converts a MediaCoding value to its display string for WPF bindings. Any other input is shown as
 * MediaCoding.Unknown, and converting back always yields MediaCoding.Unknown.
 */
using Media;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.App
{
    public partial class MediaCodingStringConverter : Conv.SingletonConverter<MediaCodingStringConverter>, IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Needs an exact MediaCoding type; other types get the Unknown text, and a null value
            // throws at GetType.
            if (value.GetType() == typeof(MediaCoding))
                return MediaCodingToString((MediaCoding)value);
            else
                return MediaCodingToString(MediaCoding.Unknown);
        }

        /// <summary>
        /// One-way converter: whatever the target receives maps back to MediaCoding.Unknown.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MediaCoding.Unknown;
        }
    }
}
