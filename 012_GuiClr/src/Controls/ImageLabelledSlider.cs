/*
 * Slider that carries extra properties for its template: an image and a label for each end,
 * brushes for the two track sides, and tooltip text kept in step with the value. Every value
 * change rewrites ToolTipText by passing the new value through the shared FloatPercentageConverter
 * instance. While the thumb is dragged, any Binding on Value is detached so the control holds a
 * plain local value. The binding is reattached with the dragged value when the drag completes. The
 * drag-start and drag-complete overrides work as a pair and use the ValueBinding property to carry
 * the binding across the drag.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

using GuiClr.Conv;

namespace GuiClr.Controls
{
    public class ImageLabelledSlider : Slider
    {
        public static readonly DependencyProperty MinValueImageProperty =
            DependencyProperty.Register("MinValueImage", typeof(ImageSource), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty MaxValueImageProperty =
            DependencyProperty.Register("MaxValueImage", typeof(ImageSource), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty DecreaseColorBrushProperty =
            DependencyProperty.Register("DecreaseColorBrush", typeof(Brush), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty IncreaseColorBrushProperty =
            DependencyProperty.Register("IncreaseColorBrush", typeof(Brush), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty MinLabelProperty =
            DependencyProperty.Register("MinLabel", typeof(String), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty MaxLabelProperty =
            DependencyProperty.Register("MaxLabel", typeof(String), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty ToolTipTextProperty =
            DependencyProperty.Register("ToolTipText", typeof(String), typeof(ImageLabelledSlider), new PropertyMetadata(null));

        static ImageLabelledSlider()
        {
            // Makes WPF look for a theme style keyed by ImageLabelledSlider rather than by Slider.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageLabelledSlider),
                                                     new FrameworkPropertyMetadata(typeof(ImageLabelledSlider)));
        }

        public ImageLabelledSlider()
            : base()
        {
        }

        public ImageSource MinValueImage
        {
            get { return (ImageSource)GetValue(MinValueImageProperty); }
            set { SetValue(MinValueImageProperty, value); }
        }

        public ImageSource MaxValueImage
        {
            get { return (ImageSource)GetValue(MaxValueImageProperty); }
            set { SetValue(MaxValueImageProperty, value); }
        }

        public Brush DecreaseColorBrush
        {
            get { return (Brush)GetValue(DecreaseColorBrushProperty); }
            set { SetValue(DecreaseColorBrushProperty, value); }
        }

        public Brush IncreaseColorBrush
        {
            get { return (Brush)GetValue(IncreaseColorBrushProperty); }
            set { SetValue(IncreaseColorBrushProperty, value); }
        }

        public String MinLabel
        {
            get { return (String)GetValue(MinLabelProperty); }
            set { SetValue(MinLabelProperty, value); }
        }

        public String MaxLabel
        {
            get { return (String)GetValue(MaxLabelProperty); }
            set { SetValue(MaxLabelProperty, value); }
        }

        public string ToolTipText
        {
            get { return (String)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            // Runs before the base call, so ValueChanged handlers already see the new tooltip. For
            // example, a value of 0.35 reaches the converter as 0.35f with a null target type,
            // parameter and culture, and the returned object is stored through ToString.
            ToolTipText = SingletonConverter<FloatPercentageConverter>.Instance.Convert((float)newValue, null, null, null).ToString();
            base.OnValueChanged(oldValue, newValue);
        }

        /// <summary>
        /// Holds the Value binding detached during a drag, and is null whenever no drag of a bound
        /// Value is in progress.
        /// </summary>
        private Binding ValueBinding
        {
            get;
            set;
        }
        protected override void OnThumbDragStarted(DragStartedEventArgs e)
        {
            // Only a Binding is recovered here. If Value is unbound or bound some other way,
            // nothing is detached and the drag-complete step does nothing.
            Binding b = GetBindingExpression(RangeBase.ValueProperty)?.ParentBinding;
            if(b != null)
            {
                ValueBinding = b;

                var cur_val = Value;

                BindingOperations.ClearBinding(this, RangeBase.ValueProperty);
                // Clearing the binding drops Value back to its default, so the captured value is
                // written back as a local value and the thumb stays where it was.
                SetValue(RangeBase.ValueProperty, cur_val);
            }
        }

        protected override void OnThumbDragCompleted(DragCompletedEventArgs e)
        {
            if(ValueBinding != null)
            {
                var cur_val = Value;

                BindingOperations.SetBinding(this, RangeBase.ValueProperty, ValueBinding);
                // Reattaching lets the binding push its source value onto Value, so the dragged
                // value is restored with SetCurrentValue, which leaves the binding in place. A
                // binding that updates its source then receives the final drag value in one step.
                SetCurrentValue(RangeBase.ValueProperty, cur_val);

                ValueBinding = null;
            }
        }
    }
}
