/*
 * Chains converters listed as XAML content: Convert passes the value through Converters in list
 * order, each output feeding the next, with the same target type, parameter and culture for every
 * step. An empty list returns the value unchanged, and converting back throws
 * NotSupportedException.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Windows.Markup;
    using System.Windows.Data;
    using System.Collections.Generic;
    using System.Globalization;

    [ContentProperty("Converters")]
    public class PipeConverter : IValueConverter
    {
        public PipeConverter()
        {
        }

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            foreach (var converter in m_converters)
            {
                value = converter.Convert(value, targetType, parameter, culture);
            }

            return value;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public List<IValueConverter> Converters
        {
            get
            {
                return m_converters;
            }
        }

        private List<IValueConverter> m_converters =
            new List<IValueConverter>();
    }
}
