/*
 * Code-behind for the Install window that only loads its XAML.
 */
using System.Windows;

namespace RALVIBEXClientBootstrapper
{
    public partial class Install : Window
    {
        public Install()
        {
            InitializeComponent();
        }
    }
}
