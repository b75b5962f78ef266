using Telerik.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for CameraCompressionSettingsView.xaml
    /// </summary>
    public partial class CameraCompressionSettingsView
    {
        public CameraCompressionSettingsView()
        {
            // Named controls such as FrameRate stay null until InitializeComponent loads the
            // markup.
            InitializeComponent();
        }
    }
}
