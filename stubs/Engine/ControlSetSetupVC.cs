// Stand-in for the native client engine's control-set model behind 006
// GuiClr.Client.ViewControls.ControlSetSetupVC (the engine is a host program that is not rebuilt here;
// see README). The engine kept a device's control sets (info groups and items) and sent the page's
// edits to the device; this stand-in holds no control set, so a view opens on nothing, no item changes, there is never an edit
// to send, revert or reset, and no setup error.
namespace GuiClr.Client.ViewControls
{
    public partial class ControlSetSetupVC
    {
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

        public unsafe void SetItem(boost.InfoItem* item)
        {
        }

        public void OpenView()
        {
        }

        public void CloseView()
        {
        }
    }
}
