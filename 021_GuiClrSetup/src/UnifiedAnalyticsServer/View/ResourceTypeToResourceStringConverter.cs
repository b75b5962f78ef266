/*
 * Converts a ResourceType into its localized column header by appending "ColumnHeader" to the enum
 * name, so Compute looks up "ComputeColumnHeader". Any other value, and every ConvertBack call,
 * returns Binding.DoNothing, which leaves the binding target unchanged.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Setup.UnifiedAnalyticsServer.View
{
    /// <summary>
    /// Resource Type to Resource String Converter
    /// </summary>
    public class ResourceTypeToResourceStringConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ResourceType resourceType)
            {
                return EagleClr.Localization.GetString(resourceType.ToString() + m_columnHeader);
            }

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        private static readonly string m_columnHeader = "ColumnHeader";
    }
}
