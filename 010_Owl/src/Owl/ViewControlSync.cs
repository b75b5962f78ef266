using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace Owl
{
    /// <summary>
    /// Gives view controls one shared control to marshal their calls onto the UI thread.
    /// </summary>
    class ViewControlSync
    {
        /// <summary>
        /// The control upon which to sync thread message invocations.
        /// </summary>
        public static Control SyncObject
        {
            get
            {
                return ControlHelper.SyncObject;
            }
        }
    }
}
