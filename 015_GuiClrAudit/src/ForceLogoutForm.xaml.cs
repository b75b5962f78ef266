using System.Windows.Controls;

namespace GuiClr.Audit
{
    /// <summary>
    /// The force-logout dialog of the login-session panel: the sessions selected on a site and the
    /// command that logs them out (its DataContext is the panel's site).
    /// </summary>
    public partial class ForceLogoutForm : UserControl
    {
        public ForceLogoutForm()
        {
            InitializeComponent();
        }
    }
}
