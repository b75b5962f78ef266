using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Interaction logic for TextOverlayView.xaml
    /// </summary>
    public partial class TextOverlayView : UserControl
    {
        /// <summary>
        /// Holds an empty named Grid that text overlay elements are added to.
        /// </summary>
        public TextOverlayView()
        {
            InitializeComponent();
        }
    }
}
