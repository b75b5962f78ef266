/*
 * Code-behind that passes each new rendered size to a MetadataOverlay data context, so that
 * overlay's transform matches the view.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Interaction logic for DeadZoneOverlayView.xaml
    /// </summary>
    public partial class DeadZoneOverlayView : UserControl
    {
        public DeadZoneOverlayView()
        {
            InitializeComponent();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Data contexts of any other type are ignored and receive no size.
            if (DataContext is MetadataOverlay metadataOverlay)
            {
                metadataOverlay.ViewSize = sizeInfo.NewSize;
            }
        }
    }
}
