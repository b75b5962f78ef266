/*
 * Code-behind for a WPF user control whose layout and content are defined entirely in its XAML
 * markup.
 */
using sysCom = System.ComponentModel;
using sysWin = System.Windows;
using sysWinCtrl = System.Windows.Controls;
using sysWinData = System.Windows.Data;
using sysWinDoc = System.Windows.Documents;
using sysWinInput = System.Windows.Input;
using sysWinMedia = System.Windows.Media;
using sysWinMediaImaging = System.Windows.Media.Imaging;
using sysWinNav = System.Windows.Navigation;
using sysWinShapes = System.Windows.Shapes;

using EagleClr;

namespace GuiClr.Forms
{
    /// <summary>
    /// Interaction logic for WebLinkView.xaml
    /// </summary>
    public partial class WebLinkPropertiesFormUI : sysWinCtrl.UserControl
    {
        public WebLinkPropertiesFormUI()
        {
            // Loads the control's elements from the XAML; the control adds no behaviour of its
            // own.
            InitializeComponent();
        }
    }
}
