/*
 * List view row holding a native watch record pointer; both disposal paths run Destruct_.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.SetupWindows
{
    partial class WatchListItem : ListViewItem, IDisposable
    {
        private unsafe boost.WatchRecord* m_pWatch;

        /// <summary>
        /// The disposing and finalizing paths are the same, so Destruct_ runs however the item is
        /// released.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            if (b)
            {
                Destruct_();
            }
            else
            {
                Destruct_();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
