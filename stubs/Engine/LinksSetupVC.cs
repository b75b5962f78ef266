// Stand-in for the native client engine's links model behind 006 GuiClr.Client.ViewControls.LinksSetupVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept the links of a
// device's inputs, outputs, microphones and speakers and sent the page's edits to the server; this
// stand-in holds no links, so there is never an edit to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class LinksSetupVC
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
