/*
 * Concrete comparisons for NumericComparisonConverter, each written for double, float, int and
 * uint: greater than, less than, less than or equal, equal and not equal, with the bound value on
 * the left and the parameter on the right. For example, GreaterThanConverter with parameter 10
 * gives true for 11 and false for 10.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Windows.Data;

    [ValueConversion(typeof(object), typeof(object))]
    public class GreaterThanConverter : NumericComparisonConverter<GreaterThanConverter>
    {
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

        public override bool Compare(uint lhs, uint rhs)
        {
            // The uint path compares unsigned values, so a parameter such as "-1" fails ToUInt32
            // and the base returns false.
            return lhs > rhs;
        }
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class LessThanConverter : NumericComparisonConverter<LessThanConverter>
    {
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

        public override bool Compare(uint lhs, uint rhs)
        {
            return lhs < rhs;
        }
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class LessThanOrEqualToConverter : NumericComparisonConverter<LessThanOrEqualToConverter>
    {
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

        public override bool Compare(uint lhs, uint rhs)
        {
            return lhs <= rhs;
        }
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class NumericEqualityConverter : NumericComparisonConverter<NumericEqualityConverter>
    {
        /// <summary>
        /// Epsilon is the smallest positive double, so this holds only for a zero difference:
        /// 0.30000000000000004 does not equal 0.3. NaN never compares equal, and an infinity minus
        /// itself is NaN, so equal infinities are unequal here too.
        /// </summary>
        public override bool Compare(double lhs, double rhs)
        {
            return Math.Abs(lhs - rhs) < Double.Epsilon;
        }

        public override bool Compare(float lhs, float rhs)
        {
            // The same exact-match rule, using float.Epsilon.
            return Math.Abs(lhs - rhs) < float.Epsilon;
        }

        public override bool Compare(int lhs, int rhs)
        {
            return lhs == rhs;
        }

        public override bool Compare(uint lhs, uint rhs)
        {
            return lhs == rhs;
        }
    }

    [ValueConversion(typeof(object), typeof(object))]
    public class NumericInqualityConverter : NumericComparisonConverter<NumericInqualityConverter>
    {
        public override bool Compare(double lhs, double rhs)
        {
            // True for any nonzero difference; NaN and equal infinities give false here as well as
            // in NumericEqualityConverter, so those values count as neither equal nor unequal.
            return Math.Abs(lhs - rhs) > Double.Epsilon;
        }

        public override bool Compare(float lhs, float rhs)
        {
            return Math.Abs(lhs - rhs) > float.Epsilon;
        }

        public override bool Compare(int lhs, int rhs)
        {
            return lhs != rhs;
        }

        public override bool Compare(uint lhs, uint rhs)
        {
            return lhs != rhs;
        }
    }
}
