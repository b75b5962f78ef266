/*
 * A list view item that owns a native implementation handle and frees it on explicit Dispose; the
 * finalizer path of Dispose(bool) does nothing.
 */
namespace GuiClr.Client.SetupWindows
{
    using boost;
    using GuiClr;
    using GuiClr.Client.Controls;
    using GuiClr.Client.SetupWindows;
    using NativeHandles;
    using std;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class GroupListItem : ListViewItem, IDisposable
    {
        private readonly GroupListItemHandle m_pNativeImpl;

        public void ReleaseItemState()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                ((IDisposable)this.m_pNativeImpl).Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after an explicit dispose keeps a finalizer from running
            // again later.
            GC.SuppressFinalize(this);
        }
    }
}
