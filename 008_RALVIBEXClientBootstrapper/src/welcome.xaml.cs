/*
 * Code-behind for the Welcome window that only loads its XAML.
 */
using System.Windows;

namespace RALVIBEXClientBootstrapper
{
    public partial class Welcome : Window
    {
        public Welcome()
        {
            InitializeComponent();

            
        }
    }
}
