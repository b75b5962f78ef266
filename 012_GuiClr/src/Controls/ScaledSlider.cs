/*
 * Slider whose thumb position and value are linked through an optional ISliderScale, so the
 * mapping need not be linear and values can be snapped. Percent is the thumb position from 0 to 1,
 * which is also written into the template's track, and TrackingValue is the value under the thumb.
 * A drag updates only TrackingValue and Percent and sets Value once at the end, while step
 * commands set Value directly. UpdateTrackValue_ is where a value becomes Percent, TrackingValue
 * and track position.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace GuiClr.Controls
{
    public class ScaledSlider : Slider
    {
        static ScaledSlider()
        {
            // A theme style keyed to this type supplies the template, whose Track part named
            // PART_Track is looked up in OnApplyTemplate.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScaledSlider),
                new FrameworkPropertyMetadata(typeof(ScaledSlider)));
        }

        public ScaledSlider()
        {

        }

        public static readonly DependencyProperty TrackingValueProperty =
            DependencyProperty.Register(
                "TrackingValue", typeof(double), typeof(ScaledSlider),
                new UIPropertyMetadata(0.0));

        public double TrackingValue
        {
            get 
            { 
                return (double)GetValue(TrackingValueProperty); 
            }
            set
            {
                SetValue(TrackingValueProperty, value);
            }
        }

        public static readonly DependencyProperty PercentProperty =
            DependencyProperty.Register(
                "Percent", typeof(double), typeof(ScaledSlider),
                new UIPropertyMetadata(0.0));

        public double Percent
        {
            get
            {
                return (double)GetValue(PercentProperty);
            }
            set
            {
                SetValue(PercentProperty, value);
            }
        }

        public static readonly DependencyProperty ScaleProperty =
            DependencyProperty.Register(
                "Scale", typeof(ISliderScale),
                typeof(ScaledSlider),
                new UIPropertyMetadata(null));

        public ISliderScale Scale
        {
            get
            {
                return (ISliderScale)GetValue(ScaleProperty);
            }
            set
            {
                SetValue(ScaleProperty, value);
            }
        }

        /// <summary>
        /// Empty and without a base call, so the Slider's own drag-start handling does not run.
        /// </summary>
        protected override void OnThumbDragStarted(DragStartedEventArgs e)
        {
        }

        protected override void OnThumbDragDelta(DragDeltaEventArgs e)
        {
            // The track turns pointer movement into a position change added to Percent, then
            // clamped, mapped to a value and snapped. UpdateTrackValue_ recomputes Percent from
            // the snapped value, so the thumb jumps to snapped positions.
            double percent = Percent;
            if (m_track != null)
            {
                percent += m_track.ValueFromDistance(e.HorizontalChange,
                    e.VerticalChange);
            }
            percent = Math.Max(Math.Min(percent, 1), 0);

            double val = ToValue_(percent);

            // transform the value to a rounded value
            val = Snap_(val);

            UpdateTrackValue_(val);
        }

        protected override void OnThumbDragCompleted(DragCompletedEventArgs e)
        {
            // Value changes only here during a drag.
            SetCurrentValue(Slider.ValueProperty, TrackingValue);
        }

        private double Snap_(double value)
        {
            ISliderScale scale = Scale;
            if (scale != null)
            {
                return scale.Snap(value, Minimum, Maximum);
            }
            return value;
        }

        private double ToValue_(double percent)
        {
            double min = Minimum;
            double max = Maximum;
            ISliderScale scale = Scale;
            // Linear without a scale: min 0, max 200, percent 0.25 gives 50. Either result is
            // clamped to Minimum..Maximum.
            return Math.Min(Math.Max(scale == null ?
                min + (max - min) * percent : scale.ToValue(percent, min, max),
                min), max);
        }

        private double ToPercent_(double value)
        {
            double min = Minimum;
            double max = Maximum;
            ISliderScale scale = Scale;
            // When Minimum equals Maximum and so does the value, 0/0 gives NaN, which Math.Max and
            // Math.Min pass through; UpdateTrackValue_ then skips the position update.
            return Math.Min(Math.Max(scale == null ?
                (value - min) / (max - min) : scale.ToPercent(value, min, max), 0),
                1);
        }

        protected override void OnDecreaseSmall()
        {
            Jump_(false, false);
        }

        protected override void OnDecreaseLarge()
        {
            Jump_(true, false);
        }

        protected override void OnIncreaseSmall()
        {
            Jump_(false, true);
        }

        protected override void OnIncreaseLarge()
        {
            Jump_(true, true);
        }

        private void Jump_(bool bLarge, bool bIncrease)
        {
            // Small and large steps share this path; a decrease negates the step, and a scale, if
            // set, picks the new value from the current one.
            double delta = bLarge ? LargeChange : SmallChange;
            if (!bIncrease)
            {
                delta *= -1;
            }

            ISliderScale scale = Scale;
            double val = scale == null ? Value + delta :
                scale.Jump(Value, delta, Minimum, Maximum);

            // transform the value to a rounded value
            val = Snap_(val);

            // Value is read back after the set, so the track shows the value as the slider coerced
            // it.
            SetCurrentValue(Slider.ValueProperty, val);
            UpdateTrackValue_(Value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A template without this part leaves m_track null; each use checks for that.
            m_track = GetTemplateChild("PART_Track") as Track;
            
            UpdateTrackValue_(Value);
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            // Before initialization Minimum, Maximum and Value may still be arriving from XAML, so
            // syncing waits for OnInitialized.
            if (!IsInitialized)
            {
                return;
            }

            UpdateTrackValue_(newValue);
        }

        protected override void OnMinimumChanged(double oldMinimum,
            double newMinimum)
        {
            base.OnMinimumChanged(oldMinimum, newMinimum);
            if (!IsInitialized)
            {
                return;
            }

            UpdateTrackValue_(Value);
        }

        protected override void OnMaximumChanged(double oldMaximum,
            double newMaximum)
        {
            base.OnMaximumChanged(oldMaximum, newMaximum);
            if (!IsInitialized)
            {
                return;
            }

            UpdateTrackValue_(Value);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            UpdateTrackValue_(Value);
        }

        /// <summary>
        /// TrackingValue is always set; Percent and the track only when the percent is a number.
        /// </summary>
        protected virtual void UpdateTrackValue_(double value)
        {
            double percent = ToPercent_(value);
            SetCurrentValue(TrackingValueProperty, value);
            if (!double.IsNaN(percent))
            {
                SetCurrentValue(PercentProperty, percent);
                if (m_track != null)
                {
                    m_track.Value = percent;
                }
            }
        }

        public static readonly DependencyProperty BackgroundChildProperty = 
            DependencyProperty.Register("BackgroundChild", typeof(UIElement), 
                typeof(ScaledSlider), 
                new UIPropertyMetadata(null));

        public UIElement BackgroundChild
        {
            get
            {
                return (UIElement)GetValue(BackgroundChildProperty);
            }
            set
            {
                SetValue(BackgroundChildProperty, value);
            }
        }

        private Track m_track;
    }
}
