using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for CameraImageSettingsView.xaml
    /// </summary>
    public partial class CameraImageSettingsView : UserControl
    {
        public CameraImageSettingsView()
        {
            // Builds the controls named in the XAML; their fields stay null until this runs.
            this.InitializeComponent();
        }
    }
}
