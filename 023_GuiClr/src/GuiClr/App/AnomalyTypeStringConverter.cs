/*
 * Converts an AnomalyType value to its localized string for WPF data binding. Any value of another
 * type is shown as the text for AnomalyType.unknown, and converting back always yields
 * AnomalyType.unknown.
 */
using Media;

using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.App
{
    public partial class AnomalyTypeStringConverter : Conv.SingletonConverter<AnomalyTypeStringConverter>, IValueConverter
    {
        ///<summary>Converts a value.</summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An exact type match is needed, so a boxed int falls through to the unknown text; a
            // null value throws because GetType is called on it.
            if (value.GetType() == typeof(AnomalyType))
                return AnomalyTypeToLocalizedString(((AnomalyType)value));
            else
                return AnomalyTypeToLocalizedString(AnomalyType.unknown);
        }

        ///<summary>Converts a value.</summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Ignores value, so edited text never maps back to a specific anomaly type.
            return AnomalyType.unknown;
        }
    }
}
