/*
 * Code-behind for the browser view. The constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace GuiClr.Controls
{
    // Interaction logic for OauthWebBrowserView.xaml
    public partial class OauthWebBrowserView : UserControl
    {
        //------------------------------------------------------------------
        #region Construction

        public OauthWebBrowserView()
        {
            InitializeComponent();
        }

        #endregion // Construction
    }
}
