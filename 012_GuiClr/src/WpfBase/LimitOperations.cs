using System;
using System.Windows;

namespace GuiClr.WpfBase
{
    /// <summary>
    /// Limits a value to a range.
    /// </summary>
    public static class LimitOperations
    {
        /// <summary> LimitTo | Limit a variable to a range of values.</summary>
        /// <typeparam name="T">Any value that can be compared.</typeparam>
        /// <param name="inValue">The value you wish to limit.</param>
        /// <param name="lowerLimit">The cap on the low end.</param>
        /// <param name="upperLimit">The cap on the high end.</param>
        /// <returns>If the value is lower than the lowerlLimit: the lower limit. If the value
        /// is higher than the upperLimit: the upper limit. Else, the original value.</returns>
        public static T LimitTo<T>(this T inValue, T lowerLimit, T upperLimit) where T : IComparable
        {
            // The lower bound is checked first, so if lowerLimit is greater than upperLimit every
            // value below lowerLimit returns lowerLimit. For example, 5.LimitTo(10, 3) returns 10.
            if (inValue.CompareTo(lowerLimit) < 0)
            {
                return lowerLimit;
            }
            // A value that equals either bound is returned unchanged.
            if (inValue.CompareTo(upperLimit) > 0)
            {
                return upperLimit;
            }
            return inValue;
        }

        /// <summary> LimitTo | Limit a variable to an upper value.</summary>
        /// <typeparam name="T">Any value that can be compared.</typeparam>
        /// <param name="inValue">The value you wish to limit.</param>
        /// <param name="upperLimit">The cap on the high end.</param>
        /// <returns>If the value is higher than the upperLimit: the upper limit. Else, the original value.</returns>
        public static T LimitTo<T>(this T inValue, T upperLimit) where T : IComparable
        {
            // A null inValue of a reference type throws NullReferenceException here.
            if (inValue.CompareTo(upperLimit) > 0)
            {
                return upperLimit;
            }
            return inValue;
        }

        /// <summary>
        /// Limit a double to an upper range. This will be nan safe, so if upperlimit is set to double.NaN, will return the original value.
        /// </summary>
        /// <param name="inValue">The value you wish to bound</param>
        public static double LimitTo_NoNan(this double inValue, double upperLimit)
        {
            // Any comparison with NaN is false, so this check makes a NaN upper limit mean "no
            // limit". A NaN inValue sorts below every number in CompareTo, so it is returned
            // unchanged.
            if (double.IsNaN(upperLimit))
            {
                return inValue;
            }

            if (inValue.CompareTo(upperLimit) > 0)
            {
                return upperLimit;
            }
            return inValue;
        }
    }
}
