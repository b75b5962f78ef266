/*
 * Decides whether a native window handle lies inside one of the program's view windows by checking
 * the handle and then each ancestor in turn. It also owns a view-control handle, which it frees
 * after the base keyboard manager has been disposed.
 */
using System.Windows.Forms;

namespace GuiClr.ViewWindow
{
    public class KeyboardManager : GuiClr.App.KeyboardManager
    {
        private readonly NativeHandles.ViewControlHandle m_pClientSystemVC = EagleClientSystemManager.CreateFromThread();

        #region GuiClr.App.KeyboardManager

        /// <summary>
        /// Determines whether 'hWnd' represents a window that belongs to our app, and not some external application
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        protected override unsafe bool IsInViewWindow_(System.IntPtr hWnd)
        {
            // A zero handle can have no ancestors, so it is rejected before the walk starts.
            if (hWnd == System.IntPtr.Zero)
                return false;

            while (true)
            {
                if (ViewWindow.IsViewWindow(ref hWnd))
                    return true;

                // Move up one level through the native parent chain. A zero parent means the top
                // was reached with no view window found, and the loop ends with false.
                hWnd = new System.IntPtr(NativeMethods.GetParent((NativeWindowHandle*)hWnd.ToPointer()));
                if (hWnd == System.IntPtr.Zero)
                    break;
            }
            return false;
        }

        /// <summary>
        /// When disposing, the base is disposed first and the handle second. The finally still
        /// frees the handle if base disposal throws. On the finalizer path only the base is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pClientSystemVC.Dispose();
                    }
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
