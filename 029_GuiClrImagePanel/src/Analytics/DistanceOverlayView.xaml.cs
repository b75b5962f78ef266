/*
 * Code-behind that hands each new rendered size to a MetadataOverlay data context, which rebuilds
 * its transform and, in a distance overlay, its lines.
 */
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;

namespace GuiClr.ImagePanel.Analytics
{
    public partial class DistanceOverlayView : UserControl
    {
        public DistanceOverlayView()
        {
            InitializeComponent();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Data contexts of any other type receive no size.
            if (DataContext is MetadataOverlay metadataOverlay)
            {
                metadataOverlay.ViewSize = sizeInfo.NewSize;
            }
        }
    }
}
