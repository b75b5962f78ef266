/*
 * Turns any bound value into a Boolean for a binding. A string counts as true only when it holds
 * text other than whitespace, a Boolean passes through unchanged, and any other value is true when
 * it is not null. The parameter can flip the result, and converting back returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Conv {
    [ValueConversion(typeof(Object), typeof(Boolean))]
    public class BooleanConverter : SingletonConverter<BooleanConverter>, IValueConverter {

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture) {

            Boolean result;
            switch (value) {
                case String stringArg:
                    result = !String.IsNullOrWhiteSpace(stringArg);
                    break;
                case Boolean b:
                    result = b;
                    break;
                default:
                    result = (value != null);
                    break;
            }

            // Only the exact string "Inverse" flips the result; a null, a non-string or any other
            // text leaves it as computed.
            switch (parameter as String) {
                case "Inverse":
                    result = !result;
                    break;
            }

            return result;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture) {
            return null;
        }
    }
}
