// Stand-in for the native client engine's event-list model behind 006 GuiClr.Client.ViewControls.EventVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept the events a
// server logged; this stand-in holds none, so it never raises a change.
namespace GuiClr.Client.ViewControls
{
    internal partial class EventVC
    {
        protected override unsafe boost.auy* CreateModel_(boost.auy* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }
    }
}
