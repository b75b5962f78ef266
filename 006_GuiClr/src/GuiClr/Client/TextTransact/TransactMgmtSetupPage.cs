/*
 * Text source setup page with a list of text sources on the left. For the selected source it shows
 * name, optional status and info labels, with edit, remove and add buttons. A selection change
 * refreshes the labels and then re-runs DoLayout_, whose placement depends on the status title
 * those labels carry. Choosing a device and server forwards the selected server to both the
 * text-transact and the user-management view controls. Teardown detaches events, clears Controls
 * and disposes the source holder before the staged base and child disposal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GuiClr.Client.ViewControls;
using GuiClr.Base.Helpers;

namespace GuiClr.Client.TextTransact
{
    unsafe partial class TransactMgmtSetupPage : SetupWindows.SetupPage
    {
        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap( "PosLarge" );
        }

        void Destruct_()
        {
            // m_pVC may be unset, so events are detached only when it exists.
            if ( m_pVC != null )
            {
                m_pVC.Error -= OnError_;
                m_pVC.TextSourcesChanged -= OnTextSourcesDbChanged_;
            }
            Controls.Clear();
            if ( m_pTextSourceHolder != null )
                m_pTextSourceHolder.Dispose();
            // Nulling the field makes a second Destruct_ skip the holder instead of disposing it
            // again.
            m_pTextSourceHolder = null;
        }

        void DoLayout_()
        {
            GuiClr.Layout.Position( m_textSourceListLabel, 0, 0 );
            GuiClr.Layout.Stretch( m_textSourceListLabel, Patterns.Layout9.LstX );
            GuiClr.Layout.PositionBelow( m_textSourceList, m_textSourceListLabel );
            GuiClr.Layout.Stretch( m_textSourceList, Patterns.Layout9.LstX, Patterns.Layout9.CanvY - m_textSourceList.Top );
            int startX = m_textSourceList.Right + GuiClr.Layout.s_controlBufferLarge;
            int endX = Patterns.Layout9.LabX - GuiClr.Layout.s_controlBufferLarge;
            GuiClr.Layout.Position( m_selectedNameLabel, startX, m_textSourceList.Top );
            // With a list right edge of 200, a large buffer of 10 and LabX 600, startX is 210,
            // endX is 590 and the labels are 380 wide.
            int width = endX - startX;
            GuiClr.Layout.Stretch( m_selectedNameLabel, width, GuiClr.Layout.ScaleY( 25 ) );
            if ( m_textSourceList.SelectedIndex >= 0 )
            {
                m_selectedNameLabel.Visible = true;
                m_selectedInfoLabel.Visible = true;
                m_removeButton.Visible = true;
                m_editButton.Visible = true;
                int nextY = GuiClr.Layout.Below( m_selectedNameLabel );
                // The status label is shown only when its title has text; otherwise the info label
                // moves up to sit directly below the name.
                if ( !String.IsNullOrEmpty( m_selectedStatusLabel.Title ) )
                {
                    m_selectedStatusLabel.Visible = true;
                    m_selectedStatusLabel.ResizeToWidth( width );
                    GuiClr.Layout.Position( m_selectedStatusLabel, m_selectedNameLabel.Left, nextY );
                    nextY = GuiClr.Layout.Below( m_selectedStatusLabel );
                }
                else
                    m_selectedStatusLabel.Visible = false;
                GuiClr.Layout.Position( m_selectedInfoLabel, m_selectedNameLabel.Left, nextY );
                m_selectedInfoLabel.ResizeToWidth( width );
                int extraSpace = ( Patterns.Layout9.LabX - Patterns.Layout9.SelSpaceX - m_textSourceList.Right ) / 2;
                // Edit, remove and add stack downward, starting a large gap below the info label.
                GuiClr.Layout.Position( m_editButton, m_textSourceList.Right + extraSpace, GuiClr.Layout.BelowLarge( m_selectedInfoLabel ) );
                GuiClr.Layout.PositionBelow( m_removeButton, m_editButton );
                GuiClr.Layout.PositionBelow( m_addButton, m_removeButton );
            }
            else
            {
                m_selectedNameLabel.Visible = false;
                m_selectedStatusLabel.Visible = false;
                m_selectedInfoLabel.Visible = false;
                m_removeButton.Visible = false;
                m_editButton.Visible = false;
                int extraSpace = ( Patterns.Layout9.LabX - Patterns.Layout9.SelSpaceX - m_textSourceList.Right ) / 2;
                // With no selection only the add button shows, vertically centred against the
                // list's bottom: a bottom of 400 and a height of 24 give y 188.
                GuiClr.Layout.Position( m_addButton, m_textSourceList.Right + extraSpace, ( m_textSourceList.Bottom - m_addButton.Height) / 2 );
            }
        }

        void OnSelectedTextSourceChanged_( Object sender, EventArgs e )
        {
            // Labels are updated first, so DoLayout_ sees the current status title when it decides
            // whether to show the status label.
            UpdateLabels_();
            DoLayout_();
        }

        protected override void OnSelectDeviceAndServer_()
        {
            // Both view controls are pointed at the server that GetSelectedServer returns.
            m_pVC.SelectServer( GetSelectedServer() );
            m_pUserMgmtVC.SelectServer( GetSelectedServer() );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose( true );
                    }
                    finally
                    {
                        // Destruct_ emptied Controls, so base.Dispose no longer disposes these
                        // children and each one is disposed here.
                        m_editButton.Dispose();
                        m_removeButton.Dispose();
                        m_addButton.Dispose();
                        m_selectedInfoLabel.Dispose();
                        m_selectedStatusLabel.Dispose();
                        m_selectedNameLabel.Dispose();
                        m_textSourceList.Dispose();
                        m_textSourceListLabel.Dispose();
                        m_pClientSystemVC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        private TextTransactSetupVC m_pVC;
        private UserMgmtVC m_pUserMgmtVC;
        private readonly NativeHandles.ClientSystemHandle m_pClientSystemVC;
        private readonly Label m_textSourceListLabel;
        private readonly ListBox m_textSourceList;
        private readonly Base.Controls.Label m_selectedNameLabel;
        private readonly Base.Controls.Label m_selectedStatusLabel;
        private readonly Base.Controls.Label m_selectedInfoLabel;
        private TextSourceHolder m_pTextSourceHolder;
        private readonly Base.Controls.Button m_addButton;
        private readonly Base.Controls.Button m_removeButton;
        private readonly Base.Controls.Button m_editButton;
    }
}
