/*
 * Returns ControlHelper.SyncObject, a shared Windows Forms control, through a static property.
 */
using GuiClr.Base.Helpers;

namespace ViewerUi
{
    internal class ViewControlSync
    {
        public static System.Windows.Forms.Control SyncObject
        {
            get
            {
                return ControlHelper.SyncObject;
            }
        }
    }
}
