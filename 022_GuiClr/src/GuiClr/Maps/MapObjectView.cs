using System.Drawing;
using System.Windows.Forms;

using Eagle;

using GuiClr.Client;
using GuiClr.Client.ViewControls;

namespace GuiClr.Maps
{
    /// <summary>
    /// A map object for a view.
    /// </summary>
    internal partial class MapObjectView : MapObjectClickableArea
    {
        /// <summary>
        /// The client viewcontrols the native view objects are from.
        /// </summary>
        private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
        private static Bitmap ms_pBitmap;
        private readonly NativeHandles.NativeViewHandle2 m_pNativeViewObject;

        #region Destruction

        /// <summary>
        /// Destruction.
        /// </summary>
        private unsafe void Destruct_()
        {
            // A new delegate over the same method and target compares equal, so this removes a
            // handler subscribed that way.
            m_pClientSystemVC.op_MemberSelection().CustomViewTabEdited -= new GuiClr.Client.ViewControls.InteropViewTabCb(OnViewTabEdited_);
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
                    m_pNativeViewObject.Dispose();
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
