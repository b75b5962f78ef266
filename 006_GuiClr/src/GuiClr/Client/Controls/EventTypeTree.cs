/*
 * A template-based tree whose default state is every entry selected; disposal simply forwards to
 * the base control.
 */
namespace GuiClr.Client.Controls
{
    using System.Runtime.InteropServices;
    using std;

    internal partial class EventTypeTree : ControlTemplates.ControlTemplateBase
    {
        public void SetToDefault()
        {
            SelectAll();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            base.Dispose(b);
        }
    }
}
