/*
 * Provides multi-binding converters that compare the first two bound values and return a bool. The
 * base class does the type dispatch: both values must be double, both float or both int, and the
 * matching abstract Compare overload is called. Null values, mixed or other types and exceptions
 * all give false. Each subclass only supplies the operator and passes itself as the type argument
 * of SingletonMultiConverter. All of them are one-way.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace GuiClr.Conv
{
    public abstract class NumericComparisonMultiConverter<T>: SingletonMultiConverter<T>, IMultiValueConverter where T: IMultiValueConverter, new()
    {
        #region IMultiValueConverter Overrides
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Needs at least two values; any values past the second are ignored.
            object lhs = values[0];
            object rhs = values[1];

            if (lhs == null || rhs == null)
                return false;

            try
            {
                // Runtime types must match exactly, so an int 3 against a double 2.0 matches no
                // branch and falls through to false.
                if (lhs is double && rhs is double)
                    return Compare((double)lhs, (double)rhs);
                else if (lhs is float && rhs is float)
                    return Compare((float)lhs, (float)rhs);
                else if (lhs is int && rhs is int)
                    return Compare((int)lhs, (int)rhs);
            }
            catch { }
           
            // Also reached for types such as long or decimal, and when a comparison throws.
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // One-way only: nothing is written back to the sources.
            return null;
        }
        #endregion

        #region Abstracts
        abstract public bool Compare(double lhs, double rhs);
        abstract public bool Compare(float lhs, float rhs);
        abstract public bool Compare(int lhs, int rhs);
        #endregion
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class GreaterThanMultiConverter : NumericComparisonMultiConverter<GreaterThanMultiConverter>
    {
        #region NumericComparisonMultiConverter Overrides  
        public override bool Compare(double lhs, double rhs)
        {
            return lhs > rhs;
        }
        public override bool Compare(float lhs, float rhs)
        {
            return lhs > rhs;
        }
        public override bool Compare(int lhs, int rhs)
        {
            return lhs > rhs;
        }
        #endregion
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class LessThanMultiConverter : NumericComparisonMultiConverter<LessThanMultiConverter>
    {
        #region NumericComparisonMultiConverter Overrides  
        public override bool Compare(double lhs, double rhs)
        {
            return lhs < rhs;
        }
        public override bool Compare(float lhs, float rhs)
        {
            return lhs < rhs;
        }
        public override bool Compare(int lhs, int rhs)
        {
            return lhs < rhs;
        }
        #endregion
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class LessThanOrEqualToMultiConverter : NumericComparisonMultiConverter<LessThanOrEqualToMultiConverter>
    {
        #region NumericComparisonMultiConverter Overrides  
        public override bool Compare(double lhs, double rhs)
        {
            return lhs <= rhs;
        }
        public override bool Compare(float lhs, float rhs)
        {
            return lhs <= rhs;
        }
        public override bool Compare(int lhs, int rhs)
        {
            return lhs <= rhs;
        }
        #endregion
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class NumericEqualityMultiConverter : NumericComparisonMultiConverter<NumericEqualityMultiConverter>
    {
        #region NumericComparisonMultiConverter Overrides  
        public override bool Compare(double lhs, double rhs)
        {
            // double.Epsilon is the smallest positive double, so in practice only a difference of
            // zero counts as equal; 0.1 + 0.2 against 0.3 gives false, and NaN on either side also
            // gives false.
            return Math.Abs(lhs - rhs) < double.Epsilon;
        }
        public override bool Compare(float lhs, float rhs)
        {
            return Math.Abs(lhs - rhs) < float.Epsilon;
        }
        public override bool Compare(int lhs, int rhs)
        {
            return lhs == rhs;
        }
        #endregion
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class NumericInqualityMultiConverter : NumericComparisonMultiConverter<NumericInqualityMultiConverter>
    {
        #region NumericComparisonMultiConverter Overrides  
        public override bool Compare(double lhs, double rhs)
        {
            // Any nonzero difference counts as unequal; with a NaN operand the difference is NaN
            // and the test gives false, so NaN is neither equal nor unequal here.
            return Math.Abs(lhs - rhs) > double.Epsilon;
        }
        public override bool Compare(float lhs, float rhs)
        {
            return Math.Abs(lhs - rhs) > float.Epsilon;
        }
        public override bool Compare(int lhs, int rhs)
        {
            return lhs != rhs;
        }
        #endregion
    }
}
