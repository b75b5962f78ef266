using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Interaction logic for VideoIntercomOverlayView.xaml
    /// </summary>
    public partial class VideoIntercomOverlayView : UserControl
    {
        /// <summary>
        /// Content is an empty grid, defined in the XAML.
        /// </summary>
        public VideoIntercomOverlayView()
        {
            InitializeComponent();
        }
    }
}
