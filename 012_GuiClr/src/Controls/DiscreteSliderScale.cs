/*
 * Maps slider values to and from a fraction of the minimum–maximum range, where 0 is the minimum
 * and 1 is the maximum, and rounds them onto StepCount equal steps. Snap and Jump both go through
 * ToPercent and ToValue. As a Freezable it can be shared and cloned from XAML, with StepCount held
 * as a dependency property.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    public class DiscreteSliderScale : Freezable, ISliderScale
    {
        #region Properties
        /// <summary>
        /// The default of 1 snaps every value to either the minimum or the maximum, and zero or a
        /// negative count turns off both snapping and jumping.
        /// </summary>
        public static readonly DependencyProperty StepCountProperty = DependencyProperty.Register(
            "StepCount", typeof(Int32), typeof(DiscreteSliderScale),
            new UIPropertyMetadata(1));
        public Int32 StepCount
        {
            get { return (Int32) GetValue(StepCountProperty); }
            set { SetValue(StepCountProperty, value); }
        }
        #endregion

        #region ISliderScale Members
        public Double ToPercent(Double value, Double minimum, Double maximum)
        {
            // A range that NumericOps judges equal within 0.0001 maps to 0 instead of dividing by
            // a near-zero width. The result is not clamped, so values outside the range give
            // fractions below 0 or above 1.
            return NumericOps.IsEqualWithinThreshold(maximum, minimum, 0.0001)
                       ? 0.0
                       : (value - minimum) / (maximum - minimum);
        }

        public Double ToValue(Double percentage, Double minimum, Double maximum)
        {
            return minimum + percentage * (maximum - minimum);
        }

        public Double Snap(Double value, Double minimum, Double maximum)
        {
            Int32 stepCount = StepCount;
            if (stepCount <= 0)
            {
                return value;
            }

            // Example: range 0–10, four steps, value 6.5 gives 0.65 × 4 = 2.6, rounded to 3, then
            // 3 / 4 = 0.75, so 7.5. Math.Round sends midpoints to the even number, so 2.5 steps
            // becomes 2.
            Double percent = ToPercent(value, minimum, maximum) * stepCount;
            percent = Math.Round(a: percent);
            return ToValue(percentage: percent / stepCount, minimum: minimum, maximum: maximum);
        }

        public Double Jump(Double value, Double amount, Double minimum, Double maximum)
        {
            Int32 stepCount = StepCount;
            if (stepCount <= 0)
            {
                return value;
            }

            // Only the sign of amount is used, so each jump is one step width and is then snapped.
            // Range 0–10, four steps, value 6, negative amount: 6 − 2.5 = 3.5, which snaps to 2.5.
            Double jumpAmount = (maximum - minimum) / stepCount;
            if (amount < 0)
            {
                jumpAmount *= -1.0;
            }

            return Snap(value + jumpAmount, minimum, maximum);
        }
        #endregion

        #region Overrides
        protected override Freezable CreateInstanceCore()
        {
            return new DiscreteSliderScale();
        }
        #endregion
    }
}
