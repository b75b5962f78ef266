using System.Windows.Controls;

namespace GuiClr.Forms
{
    public partial class MoveFaceToIdentityWatchListOptionsView : UserControl
    {
        public MoveFaceToIdentityWatchListOptionsView()
        {
            InitializeComponent();
        }
    }
}
