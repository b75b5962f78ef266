/*
 * Code-behind that only loads the XAML layout for the role selector view.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for AccessControlRoleSelectorView.xaml
    /// </summary>
    public partial class AccessControlRoleSelectorView : UserControl
    {
        public AccessControlRoleSelectorView()
        {
            InitializeComponent();
        }
   }
}
