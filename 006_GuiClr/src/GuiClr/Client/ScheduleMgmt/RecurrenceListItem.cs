/*
 * A ListView text item that owns an Owl.gks in m_pRec and releases it when the item is disposed.
 */
using System;

using GuiClr.Base.Controls;

using Owl = Eagle._Containers.Public.Owl;

namespace GuiClr.Client.ScheduleMgmt
{
    /// <summary>
    /// List items for showing recurrences in a ListView.
    /// </summary>
    class RecurrenceListItem : ListViewTextItem, IDisposable
    {
        public readonly Owl.gks m_pRec;

        #region IDisposable

        /// <summary>
        /// When disposing, the empty Dispose_ hook runs first and m_pRec is disposed in a finally
        /// block, so it is disposed even if the hook throws; the sealed Dispose() then suppresses
        /// finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_();
                }
                finally
                {
                    m_pRec.Dispose();
                }
            }
        }

        public sealed override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public void Dispose_()
        {
        }

        #endregion
    }
}
