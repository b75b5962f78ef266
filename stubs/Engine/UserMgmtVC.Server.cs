// Stand-in for the native client engine's user-management model behind 006
// GuiClr.Client.ViewControls.UserMgmtVC (see UserMgmtVC.cs beside this file): the server whose users
// and groups the model reads, as 006 TransactMgmtSetupPage points it at the page's server.
namespace GuiClr.Client.ViewControls
{
    public partial class UserMgmtVC
    {
        // Only kept; null is no server.
        public unsafe void SelectServer(Eagle.Uuid* pServerId)
        {
            m_hasServer = pServerId != null;
            m_selectedServer = m_hasServer ? *pServerId : default(Eagle.Uuid);
        }

        private Eagle.Uuid m_selectedServer;
        private bool m_hasServer;
    }
}
