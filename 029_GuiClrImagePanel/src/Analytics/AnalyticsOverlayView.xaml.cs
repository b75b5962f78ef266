/*
 * Hands each child overlay view its own part of the single model set as this control's
 * DataContext. When the context changes, a configuration model fills the bounding-box, blurring,
 * distance and dimming views and also feeds and shows the dead-zone view. A plain overlay model
 * fills only those four views. Any other value leaves every child as it was.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel.Analytics
{
    public partial class AnalyticsOverlayView : UserControl
    {
        public AnalyticsOverlayView() {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged_;
        }

        private void OnDataContextChanged_(object sender, DependencyPropertyChangedEventArgs args) {
            // change type of model from overlay to overlay configuration model
            var analyticsOverlayConfiguration = args.NewValue as AnalyticsOverlayConfiguration;
            // Returning here keeps the plain-overlay cast below from running again for a
            // configuration model.
            if (analyticsOverlayConfiguration != null) {
                SetDataContext(analyticsOverlayConfiguration);
                DeadZoneOverlayView.DataContext = analyticsOverlayConfiguration.DeadZoneOverlay;
                DeadZoneOverlayView.Visibility = Visibility.Visible;
                return;
            }

            // This branch neither sets nor hides the dead-zone view, so it keeps whatever model
            // and visibility it had before.
            var analyticsOverlay = args.NewValue as AnalyticsOverlay;
            if (analyticsOverlay != null) {
                SetDataContext(analyticsOverlay);
            }
        }

        private void SetDataContext(AnalyticsOverlayBase analyticsOverlayBase) {
            BoundingBoxOverlayView.DataContext = analyticsOverlayBase.BoundingBoxOverlay;
            BoundingBoxBlurringOverlayView.DataContext = analyticsOverlayBase.BoundingBoxBlurringOverlay;
            DistanceOverlayView.DataContext = analyticsOverlayBase.DistanceOverlay;
            DimmingOverlayView.DataContext = analyticsOverlayBase.DimmingOverlay;
        }
    }
}
