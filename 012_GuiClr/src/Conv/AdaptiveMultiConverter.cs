/*
 * Chains two converters for a multi-binding: InputConverter combines the bound values into one
 * result, and OutputConverter then turns that result into the final value. Both stages get the
 * same targetType, parameter and culture. Both converters must be set before the first Convert
 * call.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace GuiClr.Conv {

    // Passes the result of a multi value converter through a value converter
    public class AdaptiveMultiConverter : IMultiValueConverter {

        private IMultiValueConverter m_pInputConverter;
        public IMultiValueConverter InputConverter
        {
            get { return m_pInputConverter; }
            set { m_pInputConverter = value; }
        }

        private IValueConverter m_pOutputConverter;
        public IValueConverter OutputConverter {
            get { return m_pOutputConverter; }
            set { m_pOutputConverter = value; }
        }

        public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture) {
            // If InputConverter is null this line throws NullReferenceException, and if
            // OutputConverter is null the next line throws it.
            Object result = m_pInputConverter.Convert(values, targetType, parameter, culture);
            result = m_pOutputConverter.Convert(result, targetType, parameter, culture);
            return result;
        }

        /// <summary>
        /// Converting back to the source values is not supported, so this returns null.
        /// </summary>
        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture) {
            return null;
        }
    }
}
