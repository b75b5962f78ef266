using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for CloudSetupView.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:CloudSetupView.InitializeComponent() is coupled with 67 different types from 18 different namespaces. Rewrite or refactor the method to decrease its class coupling below '45'.", Justification = "avoid buggy uppercase problem")]
    public partial class CloudSetupView : UserControl
    {
        /// <summary>
		/// Initializes a new instance of the <see cref="CloudSetupView"/> class.
		/// </summary>
        public CloudSetupView()
        {
            // Loads the XAML-defined content. It must run before any named element of the view is
            // accessed, or those fields are still null.
            InitializeComponent();
        }
    }
}
