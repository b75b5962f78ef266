using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// What an image panel shows in place of video it cannot show; its data context is the panel.
    /// </summary>
    public partial class BlueScreenPanel : UserControl
    {
        public BlueScreenPanel()
        {
            InitializeComponent();
        }
    }
}
