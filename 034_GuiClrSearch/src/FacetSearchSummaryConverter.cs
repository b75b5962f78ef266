using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Search
{
    /// <summary>
    /// Turns a collection into a count for a summary badge, so an empty selection shows nothing
    /// instead of 0.
    /// </summary>
    public class FacetSearchSummaryConverter : IValueConverter
    {
        /// <summary>
        /// Convert from a collection to its item count.
        /// Empty string if the collection is empty, DoNothing if value is not a collection.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var collection = value as ICollection;
            if (collection == null)
            {
                // DoNothing leaves the target's current value as it is rather than clearing it
                // when the source is not a collection.
                return Binding.DoNothing;
            }
            if (collection.Count == 0)
            {
                // An empty string hides the badge text; a 0 would be shown as a visible count.
                return string.Empty;
            }

            return collection.Count;
        }

        /// <summary>
        /// Convert back (not supported).
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">A custom parameter.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>DoNothing for this binding.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
