using System;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.TextTransact
{
    /// <summary>
    /// The page's construction half, which no file held: the page is opened for the setup panel's
    /// selection (SetupPageInfo makes it with that Gid), makes the VCs, holder and controls its fields
    /// name and its Dispose releases, and attaches the handlers its Destruct_ detaches.
    /// </summary>
    unsafe partial class TransactMgmtSetupPage
    {
        public TransactMgmtSetupPage( Gid selectedObject )
            : base( selectedObject )
        {
            m_pClientSystemVC = new NativeHandles.ClientSystemHandle();
            m_pVC = AddTextTransactVC( new TextTransactSetupVC() );
            m_pUserMgmtVC = AddUserMgmtVC( new UserMgmtVC() );
            m_pTextSourceHolder = new TextSourceHolder();
            m_pTextSourceHolder.TextTransactSetupVC = m_pVC;

            m_textSourceListLabel = new Label();
            m_textSourceList = new ListBox();
            m_selectedNameLabel = new Base.Controls.Label();
            m_selectedStatusLabel = new Base.Controls.Label();
            m_selectedInfoLabel = new Base.Controls.Label();
            m_addButton = new Base.Controls.Button();
            m_removeButton = new Base.Controls.Button();
            m_editButton = new Base.Controls.Button();

            Controls.Add( m_textSourceListLabel );
            Controls.Add( m_textSourceList );
            Controls.Add( m_selectedNameLabel );
            Controls.Add( m_selectedStatusLabel );
            Controls.Add( m_selectedInfoLabel );
            Controls.Add( m_addButton );
            Controls.Add( m_removeButton );
            Controls.Add( m_editButton );

            m_textSourceList.SelectedIndexChanged += OnSelectedTextSourceChanged_;
            m_pVC.Error += OnError_;
            m_pVC.TextSourcesChanged += OnTextSourcesDbChanged_;

            DoLayout_();
        }

        /// <summary>
        /// The name label shows the selected source as the list shows it. Its status and details
        /// were read out of the engine's native text-source record (TextSourceAndLinks) by the page's
        /// native half, which no file holds, so they stay empty.
        /// </summary>
        void UpdateLabels_()
        {
            object pSelected = m_textSourceList.SelectedItem;
            m_selectedNameLabel.Text = pSelected != null ? pSelected.ToString() : String.Empty;
        }

        // The list's items are TextSourceListItems over the engine's native text-source records,
        // whose name and release go through hidden native names (left out, see build/left-out.txt);
        // the engine stand-in keeps no text sources and raises neither event, so these take the
        // call: the change re-lays out the page, the error (a native string) is not read.
        private unsafe void OnError_( std.PackedValue* pError )
        {
        }

        private void OnTextSourcesDbChanged_()
        {
            UpdateLabels_();
            DoLayout_();
        }
    }
}
