using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Interaction logic for VideoIntercomOverlayView.xaml
    /// </summary>
    public partial class VideoIntercomOverlayView : UserControl
    {
        /// <summary>
        /// Content is the call's buttons, defined in the XAML.
        /// </summary>
        public VideoIntercomOverlayView()
        {
            InitializeComponent();
        }
    }
}
