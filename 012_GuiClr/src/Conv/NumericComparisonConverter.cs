/*
 * Base for converters that test a bound number against the converter parameter and return a bool.
 * Derived types supply the four typed Compare overloads and get a shared instance through
 * SingletonConverter; Convert picks the overload from the value's runtime type and converts the
 * parameter to that type.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Windows.Data;
    using System.Globalization;

    public abstract class NumericComparisonConverter<T> : SingletonConverter<T>, IValueConverter where T : IValueConverter, new()
    {
        public abstract bool Compare(double lhs, double rhs);
        public abstract bool Compare(float lhs, float rhs);
        public abstract bool Compare(int lhs, int rhs);
        public abstract bool Compare(uint lhs, uint rhs);

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            try
            {
                // Invariant culture makes XAML text such as "0.5" parse the same in every locale;
                // a null parameter converts to zero.
                if (value is double) return Compare((double)value, System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture));
                if (value is float) return Compare((float)value, System.Convert.ToSingle(parameter, CultureInfo.InvariantCulture));
                if (value is int) return Compare((int)value, System.Convert.ToInt32(parameter, CultureInfo.InvariantCulture));
                if (value is uint) return Compare((uint)value, System.Convert.ToUInt32(parameter, CultureInfo.InvariantCulture));
            }
            catch
            {
            }

            // Other value types, such as long or decimal, and any conversion exception give false.
            return false;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
