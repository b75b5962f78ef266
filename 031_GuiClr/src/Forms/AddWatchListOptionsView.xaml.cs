using System.Windows.Controls;

namespace GuiClr.Forms
{
    public partial class AddWatchListOptionsView : UserControl
    {
        public AddWatchListOptionsView()
        {
            InitializeComponent();
        }
    }
}
