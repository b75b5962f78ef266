// Stand-in for the native client engine's recording-schedule model behind 006 GuiClr.Client.ViewControls.SchedulerVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept a server's
// schedule templates and sent the page's edits to the server; this stand-in holds no templates, so
// there is never an edit to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class SchedulerVC
    {
        protected override unsafe global::bcg* CreateModel_(global::bcg* p0)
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
