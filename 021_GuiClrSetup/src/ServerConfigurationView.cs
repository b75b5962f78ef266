/*
 * Code-behind for the server configuration view; its constructor only builds the content declared
 * in the XAML by calling InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for ServerConfigurationView.xaml
    /// </summary>
    public partial class ServerConfigurationView : UserControl
    {
        public ServerConfigurationView()
        {
            InitializeComponent();
        }
    }
}
