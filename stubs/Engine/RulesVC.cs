// Stand-in for the native client engine's rules model behind 006 GuiClr.Client.ViewControls.RulesVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept a site's rules
// and e-mail alerts and sent the page's edits to the server; this stand-in keeps the e-mail alert
// rules in memory (RulesVC.Rules.cs): a commit keeps the edits as the server's rules, a revert takes
// them back; a reset sends nothing and there is no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class RulesVC
    {
        // The rules' uses: only kept. The server the engine model reads the rules from.
        public RuleUsageTypes RuleTypes { get; set; }

        public void SelectServer(GuiClr.App.ServerGid serverId)
        {
            m_selectedServer = serverId;
            LoadRules_();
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
            CommitRules_();
        }

        public override void RevertChanges()
        {
            LoadRules_();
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
