using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for DeviceMicrophoneSettingsView.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:DeviceMicrophoneSettingsView.InitializeComponent() is coupled with 62 different types from 17 different namespaces. Rewrite or refactor the method to decrease its class coupling below '45'.", Justification = "avoid buggy uppercase problem")]
    public partial class DeviceMicrophoneSettingsView : UserControl
    {
        /// <summary>
		/// Initializes a new instance of the <see cref="DeviceMicrophoneSettingsView"/> class.
		/// </summary>
        public DeviceMicrophoneSettingsView()
        {
            // Loads the XAML-defined content. It must run before any named element of the view is
            // accessed, or those fields are still null.
            InitializeComponent();
        }


    }

}
