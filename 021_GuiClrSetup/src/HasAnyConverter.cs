/*
 * WPF value converter that reports whether a bound value is an IEnumerable with at least one
 * element; the single shared instance comes from SingletonConverter.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

using GuiClr.Conv;

namespace GuiClr.Setup
{
    /// <summary>
    /// Converter that returns true if the enumerable value has any
    /// items.
    /// </summary>
    [ValueConversion(typeof(IEnumerable), typeof(bool))]
    public class HasAnyConverter : SingletonConverter<HasAnyConverter>, IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Returns true at the first successful MoveNext, so at most one element is read. Null or
        /// any value that is not an IEnumerable gives false, and a string is enumerated by its
        /// characters.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IEnumerable)
            {
                IEnumerator enumerator = ((IEnumerable)value).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One-way only; any conversion back throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("HasAnyConverter is a one way converter");
        }

        #endregion
    }
}
