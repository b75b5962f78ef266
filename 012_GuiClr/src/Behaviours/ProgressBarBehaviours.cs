using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// A collection of ProgressBar attached properties to automatically animate progress through an
    /// animation block. In this case, the animation is a DoubleAnimation as our way of tracking
    /// progress from one value to the next, without having to actually manually create it via
    /// code.
    /// </summary>
    public class ProgressBarBehaviours
    {
        public static readonly DependencyProperty PercentageProperty =
          DependencyProperty.RegisterAttached("Percentage", typeof(double),
          typeof(ProgressBarBehaviours), new PropertyMetadata(0.0, OnPercentageChanged_));

        public static double GetPercentage(DependencyObject obj)
        {
            return (double)obj.GetValue(PercentageProperty);
        }

        public static void SetPercentage(DependencyObject obj, double value)
        {
            obj.SetValue(PercentageProperty, value);
        }

        /// <summary>
        /// OnPercentageChanged_ is a dependency object that gets called whenever this dependency
        /// object is changed or is set. This is the main handler that begins animation of the
        /// given ProgressBar.
        /// </summary>
        private static void OnPercentageChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ProgressBar pb = obj as ProgressBar;
            if (pb == null)
            {
                return;
            }

            // OldValue is the last percentage that was set, not the value currently shown
            // mid-animation.
            double valueFrom = (double)e.OldValue;
            double valueTo = (double)e.NewValue;

            // Animate from the old value to the new value within 250ms
            DoubleAnimation da = new DoubleAnimation(valueFrom, valueTo, new System.TimeSpan(0, 0, 0, 0, 250));
            // SnapshotAndReplace continues from the bar's current animated value, so quick
            // successive updates do not jump; for example, a change from 40 to 70 eases over 250
            // ms.
            pb.BeginAnimation(RangeBase.ValueProperty, da, System.Windows.Media.Animation.HandoffBehavior.SnapshotAndReplace);
        }
    };
};
