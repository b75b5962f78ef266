/*
 * Turns a sequence of GIDs into one comma-separated display string for WPF bindings, in one
 * direction only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using GuiClr.Conv;

namespace GuiClr.App
{
    [ValueConversion( typeof(IEnumerable<Gid>), typeof(string) )]
    public class GidListToStringConverter : SingletonConverter<GidListToStringConverter>, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Get a list of object by type
            var gidList = value as IEnumerable<Gid>;
            // Any value that is not an IEnumerable<Gid>, including null, is shown as an empty
            // string.
            if (gidList == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            foreach (var numItem in gidList)
            {
                // A separator goes before every item but the first, so three GIDs whose names are
                // A, B and C give "A, B, C".
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(GidNameConverter.ConvertGid(numItem)); // appending the output from a method
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converting back is not supported; null is returned for any input.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public GidListToStringConverter()
        {
        }
    }
}
