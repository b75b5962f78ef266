/*
 * Content control that shows or hides its content by switching among the template's visual states
 * Opened, ClosedHoriz and ClosedVert. IsOpened selects Opened; otherwise the closed state follows
 * Orientation, the XYAxisOrientedPanel property shared through AddOwner.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    [TemplateVisualState(Name = "Opened", GroupName = "C")]
    [TemplateVisualState(Name = "ClosedVert", GroupName = "C")]
    [TemplateVisualState(Name = "ClosedHoriz", GroupName = "C")]
    public class SlideawayControl : ContentControl
    {
        static SlideawayControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SlideawayControl),
                new FrameworkPropertyMetadata(typeof(SlideawayControl)));
            // Both types then use the same Orientation property identifier, which the wrapper
            // below reads and writes.
            XYAxisOrientedPanel.OrientationProperty.AddOwner(
                typeof(SlideawayControl));
        }
        
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(XYAxisOrientedPanel.OrientationProperty); }
            set { SetValue(XYAxisOrientedPanel.OrientationProperty, value); }
        }

        /// <summary>
        /// Open by default; a change also remeasures the parent so surrounding layout adapts.
        /// </summary>
        public static readonly DependencyProperty IsOpenedProperty =
            DependencyProperty.Register("IsOpened", typeof(bool), typeof(SlideawayControl),
            new FrameworkPropertyMetadata(true, 
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | 
                    FrameworkPropertyMetadataOptions.AffectsMeasure, 
                new PropertyChangedCallback(IsOpenedPropertyChanged_)));

        public bool IsOpened
        {
            get { return (bool)GetValue(IsOpenedProperty); }
            set { SetValue(IsOpenedProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A closed control is put in its closed state without transitions at template load, so
            // it starts closed instead of animating; nothing is requested when open.
            if (!IsOpened)
            {
                VisualStateManager.GoToState(this,
                    Orientation == Orientation.Horizontal ? "ClosedHoriz" : "ClosedVert", false);
            }
        }

        private static void IsOpenedPropertyChanged_(DependencyObject obj,
            DependencyPropertyChangedEventArgs e)
        {
            // Later changes animate; Orientation is read only here, so changing it while closed
            // does not switch between the two closed states.
            if ((bool)e.NewValue)
            {
                VisualStateManager.GoToState((FrameworkElement)obj,
                    "Opened", true);
                return;
            }
            
            Orientation o = (Orientation)obj.GetValue(
                XYAxisOrientedPanel.OrientationProperty);
            if (o == Orientation.Horizontal)
            {
                VisualStateManager.GoToState((FrameworkElement)obj,
                    "ClosedHoriz", true);
                return;
            }
            else
            {
                VisualStateManager.GoToState((FrameworkElement)obj,
                    "ClosedVert", true);
                return;
            }
        }
    }
}
