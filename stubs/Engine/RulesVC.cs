// Stand-in for the native client engine's rules model behind 006 GuiClr.Client.ViewControls.RulesVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept a site's rules
// and e-mail alerts and sent the page's edits to the server; this stand-in holds no rules, so there
// is never an edit to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class RulesVC
    {
        // The rules' uses and the server the engine model reads them from: only kept.
        public RuleUsageTypes RuleTypes { get; set; }

        public void SelectServer(GuiClr.App.ServerGid serverId)
        {
            m_selectedServer = serverId;
        }

        private GuiClr.App.ServerGid m_selectedServer;

        protected override unsafe boost.NativeModel2* CreateModel_(boost.NativeModel2* p0)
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
