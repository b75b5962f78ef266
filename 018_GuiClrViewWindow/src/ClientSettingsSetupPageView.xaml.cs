using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for ClientSettingsSetupPageView.xaml
    /// </summary>
    public partial class ClientSettingsSetupPageView : UserControl
    {
        public ClientSettingsSetupPageView()
        {
            InitializeComponent();
        }
    }
}
