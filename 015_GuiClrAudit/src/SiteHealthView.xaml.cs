using System.Windows;
using System.Windows.Controls;

using GuiClr.App;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Audit
{
    /// <summary>
    /// The main per-server view of the SiteHealth tree
    /// This manages both list views - device and health - as well as their filter mechanisms.
    /// </summary>
    public partial class SiteHealthView : UserControl
    {
        public SiteHealthView()
        {
            // Builds the elements declared in SiteHealthView.xaml.
            InitializeComponent();
        }
    }
}
