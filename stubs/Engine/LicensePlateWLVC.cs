// Stand-in for the native client engine's licence-plate watch-list model behind 006 GuiClr.Client.ViewControls.LicensePlateWLVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept the
// watch lists and sent the page's edits to the server; this stand-in holds no lists, so there is
// never an edit to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class LicensePlateWLVC
    {
        protected override unsafe boost.NativeModel3* CreateModel_(boost.NativeModel3* p0)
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
