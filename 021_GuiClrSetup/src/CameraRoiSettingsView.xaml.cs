/*
 * Code-behind for a WPF user control whose layout and bindings live in its XAML; the constructor
 * only loads that markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Telerik.Windows.Controls;

using BindingMode = System.Windows.Data.BindingMode;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for CameraRoiSettingsView.xaml
    /// </summary>
    public partial class CameraRoiSettingsView : UserControl
    {
        public CameraRoiSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
