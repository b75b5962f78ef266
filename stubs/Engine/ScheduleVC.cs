// Stand-in for the native client engine's schedules model behind 006
// GuiClr.Client.ScheduleMgmt.ScheduleVC (the engine is a host program that is not rebuilt here; see
// README). The engine kept a site's named schedules and sent the page's edits to the server; this
// stand-in holds no schedules, so the list never changes, there is never an edit to send, revert or
// reset, and no setup error.
namespace GuiClr.Client.ScheduleMgmt
{
    public partial class ScheduleVC
    {
        // The server the engine model reads the schedules from: only kept.
        public void SelectServer(GuiClr.App.ServerGid serverId)
        {
            m_selectedServer = serverId;
        }

        private GuiClr.App.ServerGid m_selectedServer;

        protected override unsafe boost.SharedModelPtr* CreateModel_(boost.SharedModelPtr* pStorage)
        {
            return pStorage;
        }

        protected override void AttachCbs_()
        {
        }

        public override unsafe boost.SharedModelPtr* this[boost.SharedModelPtr* p0]
        {
            get { return m_pModel; }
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
