using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The toolbar drawn over an image panel; its data context is the panel.
    /// </summary>
    public partial class ToolbarOverlayView : UserControl
    {
        public ToolbarOverlayView()
        {
            InitializeComponent();
        }
    }
}
