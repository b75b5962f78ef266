/*
 * Code-behind for the site login view; construction only loads its XAML component tree.
 */
using GuiClr.App;
using GuiClr.Controls;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Audit
{
    public partial class SiteLoginView : UserControl
    {
        public SiteLoginView()
        {
            InitializeComponent();
        }
    }
}
