/*
 * Passes the control's rendered size to its data context when that is a MetadataOverlay, so the
 * overlay can size full-view geometry such as the blurring mask; other contexts are ignored.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel.Analytics
{
    public partial class BoundingBoxBlurringOverlayView : UserControl
    {
        public BoundingBoxBlurringOverlayView() {
            InitializeComponent();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
            base.OnRenderSizeChanged(sizeInfo);

            var overlay = DataContext as MetadataOverlay;
            if (overlay != null) {
                overlay.ViewSize = sizeInfo.NewSize;
            }
        }
    }
}
