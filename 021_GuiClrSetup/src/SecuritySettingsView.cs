/*
 * Code-behind for the security settings view; the constructor only builds the content declared in
 * its XAML through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for SecuritySettingsView.xaml
    /// </summary>
    public partial class SecuritySettingsView : UserControl
    {
        public SecuritySettingsView()
        {
            InitializeComponent();
        }
    }
}
