using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    public partial class PtzPresetNameFormView : UserControl
    {
        public PtzPresetNameFormView()
        {
            InitializeComponent();
        }
    }
}
