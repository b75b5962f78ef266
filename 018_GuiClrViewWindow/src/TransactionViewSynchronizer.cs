/*
 * Keeps a transaction panel's stream mode and pinned scroll position in two-way sync with the
 * model entry stored under this panel's Id. Panel events are written to the model through its
 * setters, tagged with the saved view id. Model events are applied back to the panel with
 * m_bUpdate cleared, so the panel's own change events are not written back. The constructor wires
 * both directions, and Dispose unhooks them before dropping the panel.
 */
using System.Diagnostics.CodeAnalysis;

using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;
using GuiClr.TextTransact;
using Telerik.Windows.Controls.Docking;

namespace GuiClr.ViewWindow
{
    #region TransactionViewSynchronizer class
    //----------------------------------------------------------------------------------------------
    internal class TransactionViewSynchronizer: ChildPanelSynchronizer
    {
        #region construction / disposal

        //------------------------------------------------------------------------------------------
        public TransactionViewSynchronizer(SavedViewM model, Uuid id, TransactionView panel, SavedViewGid savedViewGid)
            : base(model, id, panel)
        {
            m_model = model;
            m_panel = panel;
            m_savedViewGid = savedViewGid;

            // Panel-to-model direction: a change made on the panel is forwarded to the model.
            m_panel.StreamModeChanged += OnStreamModeChanged_;
            m_panel.PinnedTransactionChanged += OnScrollYChanged_;

            // Model-to-panel direction, subscribed through the event entry indexed by this panel's
            // Id.
            m_model.TtxPanelStreamModeChanged[Id] += OnModelStreamModeChanged_;
            m_model.TtxPanelScrollYChanged[Id] += OnModelScrollYChanged_;
        } // TransactionViewSynchronizer

        //------------------------------------------------------------------------------------------
        public override void Dispose()
        {
            // These removals must mirror the constructor's subscriptions exactly. Otherwise events
            // could still reach these handlers after m_panel is set to null.
            m_panel.StreamModeChanged -= OnStreamModeChanged_;
            m_panel.PinnedTransactionChanged -= OnScrollYChanged_;

            m_model.TtxPanelStreamModeChanged[Id] -= OnModelStreamModeChanged_;
            m_model.TtxPanelScrollYChanged[Id] -= OnModelScrollYChanged_;

            m_panel = null;
            base.Dispose();
        } // Dispose
        #endregion

        #region implementation

        //------------------------------------------------------------------------------------------
        private void OnStreamModeChanged_(IChildPanel childPanel)
        {
            // Skips the write while a model change is being applied, so that change is not sent
            // back to the model.
            if( !m_bUpdate ) return;
            m_model.SetTtxPanelStreamMode(m_savedViewGid, Id, m_panel.StreamMode);
        } // OnStreamModeChanged_

        //------------------------------------------------------------------------------------------
        private void OnModelStreamModeChanged_(StreamMode streamMode)
        {
            // Saves the flag and restores it instead of setting it to true. A call made while
            // updates are already suppressed therefore leaves them suppressed.
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.StreamMode = streamMode;
            m_bUpdate = bUpdate;
        } // OnModelStreamModeChanged_

        //------------------------------------------------------------------------------------------
        private void OnScrollYChanged_(ulong? transactionId, int offset)
        {
            // Same guard as for stream mode. A null transactionId is passed to the model
            // unchanged, together with the offset.
            if( !m_bUpdate ) return;
            m_model.SetTtxPanelScrollY(m_savedViewGid, Id, transactionId, offset);
        } // OnScrollYChanged_

        //------------------------------------------------------------------------------------------
        private void OnModelScrollYChanged_(ulong? transactionId, int offset)
        {
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.SetPinnedTransaction(transactionId, offset);
            m_bUpdate = bUpdate;
        } // OnModelScrollYChanged_
        #endregion

        #region fields

        //------------------------------------------------------------------------------------------
        private TransactionView m_panel;
        /// <summary>
        /// Sent with every model write to identify the saved view, while Id identifies the panel
        /// within it.
        /// </summary>
        private SavedViewGid m_savedViewGid;
        #endregion
    } // class TransactionViewSynchronizer
    //----------------------------------------------------------------------------------------------
    #endregion
} // namespace GuiClr.ViewWindow
