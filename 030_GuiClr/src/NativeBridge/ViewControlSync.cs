/*
 * Re-exposes ControlHelper.SyncObject, a Control, to code in this namespace.
 */
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace NativeBridge;

internal class ViewControlSync
{
    public static Control SyncObject => ControlHelper.SyncObject;
}
