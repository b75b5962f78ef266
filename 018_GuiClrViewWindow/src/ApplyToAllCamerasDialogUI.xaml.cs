using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using GuiClr.SystemTree;
using EagleClr;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for ApplyToAllCamerasDialogUI.xaml
    /// </summary>
    public partial class ApplyToAllCamerasDialogUI : UserControl
    {
        /// <summary>
        /// Only loads the XAML tree view; nodes are supplied from outside.
        /// </summary>
        public ApplyToAllCamerasDialogUI()
        {
            InitializeComponent();
        } //end constructor
    } //end class
} //end name space
