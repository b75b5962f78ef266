using System;
using System.Linq;

namespace GuiClr.Utils
{
    /// <summary> 
    /// Class containing GuiClr.Utils helper operations for numeric inputs
    /// </summary>
    public static class NumericOps
    {
        private const double k_defaultDiffThreshold = 0.0001;

        public static bool IsEqualWithinThreshold(double lhs, double rhs, double threshold = k_defaultDiffThreshold)
        {
            // Strictly less than, so a difference equal to the threshold counts as unequal. NaN
            // never compares equal.
            return (Math.Abs(lhs - rhs) < threshold);
        }

        public static double RoundToThreshold(double value, double threshold = k_defaultDiffThreshold)
        {
            // Rounds to a multiple of the threshold, e.g. 1.23456 with 0.0001 gives 1.2346. A zero
            // threshold gives an infinite scale.
            double scale = 1.0 / threshold;
            return (Math.Round(value * scale) / scale);
        }

        /// <summary>
        /// Clips a value between two points
        /// </summary>
        /// <param name="value">the value to clip</param>
        /// <param name="min">the minimum value</param>
        /// <param name="max">the maximum value</param>
        /// <returns>the value in the range of [min, max]</returns>
        public static double Clip(double value, double min, double max)
        {
            // When min is greater than max the result is min, because Max is applied last.
            return Math.Max(Math.Min(value, max), min);
        }

        public static decimal Clip(decimal value, decimal min, decimal max)
        {
            return Math.Max(Math.Min(value, max), min);
        }

        /// <summary>
        /// Clips a value between zero and one
        /// </summary>
        /// <param name="value">the value to clip</param>
        /// <returns>the value in the range of [0.0, 1.0]</returns>
        public static double ClipToUnit(double value)
        {
            return Clip(value, 0.0, 1.0);
        }

        /// <summary>
        /// Clips a value between two points
        /// </summary>
        /// <param name="value">the value to clip</param>
        /// <param name="min">the minimum value</param>
        /// <param name="max">the maximum value</param>
        /// <returns>the value in the range of [min, max]</returns>
        public static int Clip(int value, int min, int max)
        {
            return Math.Max(Math.Min(value, max), min);
        }

        /// <summary>
        /// A double extension method that queries if this object has any value.
        /// </summary>
        /// <param name="value">The value to act on.</param>
        /// <returns>
        /// True if this object has any value, false if this method has no value.
        /// </returns>
        public static bool HasValue(this double value)
        {
            // Rejects NaN and both infinities, so only finite numbers count as having a value.
            return ((!(Double.IsNaN(value))) && (!(Double.IsInfinity(value))));
        }

        public static T Min<T>(params T[] values)
            where T : System.IComparable<T>
        {
            // Null and empty arrays both throw, so callers always get an element back.
            if ((values == null) || (!values.Any()))
            {
                throw new ArgumentException("The minimum of zero values cannot be determined");
            }

            return values.Min();
        }

        public static T Max<T>(params T[] values)
            where T : System.IComparable<T>
        {
            if ((values == null) || (!values.Any()))
            {
                throw new ArgumentException("The maximum of zero values cannot be determined");
            }
            
            return values.Max();
        }
    }
}
