// Stand-in for the native client engine's user-management model behind 006
// GuiClr.Client.ViewControls.UserMgmtVC (the engine is a host program that is not rebuilt here; see
// README). The engine kept a site's users and groups and sent the pages' edits to the server; this
// stand-in holds none, so there is never an edit to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class UserMgmtVC
    {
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
