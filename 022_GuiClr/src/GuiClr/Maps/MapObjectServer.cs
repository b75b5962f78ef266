using System.Drawing;
using System.Windows.Forms;

using Eagle;

using GuiClr.Client;
using GuiClr.Client.ViewControls;

namespace GuiClr.Maps
{
    /// <summary>
    /// A map object for a server.
    /// </summary>
    internal partial class MapObjectServer : MapObjectClickableArea
    {
        /// <summary>
        /// The client viewcontrols the native server status objects are from.
        /// </summary>
        private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
        private static Bitmap ms_pBitmap;
        private readonly NativeHandles.NativeServerHandle m_pNativeServerObject;

        #region Destruction

        /// <summary>
        /// Destruction.
        /// </summary>
        private unsafe void Destruct_()
        {
            // A new delegate over the same method and target compares equal, so this removes a
            // handler subscribed that way.
            m_pClientSystemVC.op_MemberSelection().NewServerList -= new GuiClr.Client.ViewControls.InteropServerStatusPtrListCb(OnNewServerList_);
        }

        /// <summary>
        /// Releases the object and its native resources.
        /// </summary>
        protected override void Dispose(bool bManaged)
        {
            if (bManaged)
            {
                // Unsubscribing is in try so the base and both native handles are released even if
                // it throws; the view-control handle goes last because the unsubscribe goes
                // through it.
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                    m_pNativeServerObject.Dispose();
                    m_pClientSystemVC.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
