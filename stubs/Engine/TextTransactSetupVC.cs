// Stand-in for the native client engine's text-transaction setup model behind 006 GuiClr.Client.ViewControls.TextTransactSetupVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept the
// text sources, data formats and watch groups and sent the page's edits to the server; this stand-in
// holds none, so there is never an edit to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class TextTransactSetupVC
    {
        // The server whose text sources the engine model reads (006 TransactMgmtSetupPage points it
        // at the page's server): only kept; null is no server.
        public unsafe void SelectServer(Eagle.Uuid* pServerId)
        {
            m_hasServer = pServerId != null;
            m_selectedServer = m_hasServer ? *pServerId : default(Eagle.Uuid);
        }

        private Eagle.Uuid m_selectedServer;
        private bool m_hasServer;

        protected override unsafe boost.ModelPtr* CreateModel_(boost.ModelPtr* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        public override void CommitChanges(bool bIgnoreNonErrorResults)
        {
        }

        public override void RevertChanges()
        {
        }

        public override void RestoreDefaults()
        {
        }

        public override int GetSetupPageError()
        {
            return 0;
        }
    }
}
