/*
 * Code-behind for the Progress window that only loads its XAML.
 */
using System.Windows;


namespace RALVIBEXClientBootstrapper
{
    public partial class Progress : Window
    {
        public Progress()
        {
            InitializeComponent();
        }
    }
}
