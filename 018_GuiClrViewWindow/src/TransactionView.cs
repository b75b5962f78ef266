using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;

namespace GuiClr.TextTransact
{
    /// <summary>
    /// The view panel's place for a text source's transactions (point-of-sale and other text
    /// feeds): live or recorded, with the transaction pinned at the top of the list and its offset,
    /// which a saved view keeps and shares. The transaction text itself comes from the client
    /// engine's text-source stream.
    /// </summary>
    public class TransactionView : ChildPanelElement
    {
        public TransactionView()
            : this(null)
        {
        }

        public TransactionView(TextSourceGid textSource)
        {
            Content = m_title;
            TextSource = textSource;
        }

        /// <summary>
        /// Raised with the pinned transaction (none when null) and its offset.
        /// </summary>
        public event Action<ulong?, int> PinnedTransactionChanged;

        public TextSourceGid TextSource
        {
            get { return m_textSource; }
            set
            {
                m_textSource = value;
                Gids = value != null ? new Gid[] { value } : null;
                m_title.Text = value != null ? GuiManager.Instance.SystemCatalog.GetTextSource(value)?.Name : null;
            }
        }

        public ulong? PinnedTransaction { get; private set; }

        public int PinnedOffset { get; private set; }

        public override bool IsEmpty => m_textSource == null;

        public void SetPinnedTransaction(ulong? transactionId, int offset)
        {
            if (PinnedTransaction == transactionId && PinnedOffset == offset)
                return;
            PinnedTransaction = transactionId;
            PinnedOffset = offset;
            PinnedTransactionChanged?.Invoke(transactionId, offset);
        }

        /// <summary>
        /// Opens the cameras linked to the text source beside this panel (as an image panel opens
        /// its text sources).
        /// </summary>
        public void ViewCamera()
        {
            if (ParentViewPanel == null || m_textSource == null)
                return;
            TextSourceInfo info = GuiManager.Instance.SystemCatalog.GetTextSource(m_textSource);
            if (info == null)
                return;
            var panelsToAdd = info.LinkedCameras
                .Select(camera => new ClientRefObject(camera))
                .ToList();
            if (panelsToAdd.Count == 0)
                return;
            ParentViewPanel.AddPanels(panelsToAdd, new AddPanelOptions { InitialChildPanel = this, AddDuplicates = false });
        }

        public override IChildPanel Clone()
        {
            var clone = new TransactionView();
            clone.LoadData(SaveData());
            return clone;
        }

        public override GuiClr.SavedViews.ChildPanel SaveData()
        {
            return new TtxPanel(m_textSource, StreamMode, PinnedTransaction, PinnedOffset, 0, Uuid.Generate(), 0);
        }

        public override void LoadData(GuiClr.SavedViews.ChildPanel panel)
        {
            // Any other panel type is ignored, leaving the current state as it is.
            if (!(panel is TtxPanel ttx))
                return;
            TextSource = ttx.TextSource;
            StreamMode = ttx.StreamMode;
            SetPinnedTransaction(ttx.TopTransaction, ttx.TopOffset);
        }

        protected override StreamMode AllowedStreamModes_ => StreamMode.Live | StreamMode.Replay;

        private readonly TextBlock m_title = new TextBlock { Margin = new System.Windows.Thickness(4) };
        private TextSourceGid m_textSource;
    }
}
