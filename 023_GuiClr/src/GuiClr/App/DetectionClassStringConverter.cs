/*
 * Turns a DetectionClass or DetectionSubclass into a localized display string for WPF bindings.
 * Every other input is shown as the unknown class, and converting back always gives
 * DetectionClass.unknown.
 */
using Media;

using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.App
{
    public partial class DetectionClassStringConverter : Conv.SingletonConverter<DetectionClassStringConverter>, IValueConverter
    {
        ///<summary>Converts a value.</summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The class check comes first and the subclass check second; any other type, such as a
            // boxed int, gets the unknown-class text, and a null value throws at GetType.
            if (value.GetType() == typeof(DetectionClass))
                return DetectionClassToLocalizedString((DetectionClass)value);
            else if (value.GetType() == typeof(DetectionSubclass))
                return DetectionSubclassToLocalizedString((DetectionSubclass)value);
            else
                return DetectionClassToLocalizedString(DetectionClass.unknown);
        }

        ///<summary>Converts a value.</summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns DetectionClass.unknown whatever value is passed in.
            return DetectionClass.unknown;
        }
    }
}
