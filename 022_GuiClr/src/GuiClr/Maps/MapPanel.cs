/*
 * Edits a map in a tab: a MapView fills the area below a row holding the save button, change-image
 * button and name field, and the tab's active state is passed down to the view. A dirty flag
 * tracks unsaved edits. OnMapEdited_ sets it and enables save, while a save click or ForceClose
 * clears it. Disposal unsubscribes the SaveFailed handler and disposes the view, then the controls
 * and the view-control handle.
 */
using System;
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;

namespace GuiClr.Maps
{
    /// <summary>
    /// The panel used to edit maps.
    /// </summary>
    public partial class MapPanel : Base.Controls.TabControlTarget
    {
        /// <summary>
        /// Client authority view controls. 
        /// </summary>
        private readonly NativeHandles.MapVCRefHandle m_pVC;
        private readonly Base.Controls.Button m_saveButton;
        private readonly Base.Controls.Button m_changeImageButton;
        private readonly System.Windows.Forms.Label m_nameLabel;
        private readonly System.Windows.Forms.TextBox m_name;
        private bool m_bDirty;
        private MapView m_pView;

        #region Miscellaneous

        /// <summary>
        /// Closes this control, forcing it closed no matter what.
        /// </summary>
        public void ForceClose()
        {
            // Dirty is cleared before Close so the panel is closed as having no unsaved edits.
            m_bDirty = false;
            this.Close();
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Control layout event.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The top row runs left to right: save, change image, then the name label and a
            // 150-wide field, each vertically centred on its neighbour.
            GuiClr.Layout.Position(m_saveButton, GuiClr.Layout.s_formBufferLarge, GuiClr.Layout.s_formBuffer);
            GuiClr.Layout.PositionBeside(m_changeImageButton, m_saveButton);
            GuiClr.Layout.Position(m_nameLabel, m_changeImageButton.Right + GuiClr.Layout.s_controlBufferLarge, GuiClr.Layout.VCenter(m_nameLabel, m_changeImageButton));
            GuiClr.Layout.Position(m_name, GuiClr.Layout.Beside(m_nameLabel), GuiClr.Layout.VCenter(m_name, m_nameLabel));
            GuiClr.Layout.Stretch(m_name, 150);
            // The view takes the rest of the panel below the button row, leaving a large buffer at
            // the bottom and on both sides of its width.
            GuiClr.Layout.Position(
                m_pView,
                GuiClr.Layout.s_formBuffer,
                GuiClr.Layout.BelowLarge(m_changeImageButton));
            var clientSize = ClientSize;
            var size = this.ClientSize;
            GuiClr.Layout.Stretch(
                m_pView,
                size.Width - GuiClr.Layout.s_formBufferLarge * 2,
                clientSize.Height - GuiClr.Layout.s_formBufferLarge - m_pView.Top);
        }

        /// <summary>
        /// Notification that this panel has been given an active state.
        /// </summary>
        protected override void OnActiveChanged(EventArgs e)
        {
            base.OnActiveChanged(e);

            // The view mirrors whether this tab is active.
            m_pView.Active = this.Active;
        }
        #endregion

        #region Destruction

        /// <summary>
        /// Destruction.
        /// </summary>
        private void Destruct_()
        {
            // The handler is detached before the view is disposed, so a SaveFailed callback cannot
            // reach this panel during teardown.
            m_pVC.op_MemberSelection().SaveFailed -= new GuiClr.ErrorHandler(OnSaveFailed_);
            var pView = m_pView;
            if (pView != null)
            {
                pView.Dispose();
            }
            // The field is nulled so later code finds no view to use.
            m_pView = null;
        }
        #endregion
        #region Saving

        /// <summary>
        /// Save button clicked.
        /// </summary>
        private void OnSaveButtonClick_(object sender, MouseEventArgs e)
        {
            // Dirty is cleared and save disabled once Save_ returns; failures arrive separately
            // through the SaveFailed handler.
            Save_();
            m_bDirty = false;
            m_saveButton.Enabled = false;
            UpdateTitle_();
        }

        /// <summary>
        /// The map has been edited.
        /// </summary>
        private void OnMapEdited_()
        {
            // Only the first edit after a save changes state, so repeated edits do not re-enable
            // save or rebuild the title.
            if (!m_bDirty)
            {
                m_bDirty = true;
                m_saveButton.Enabled = true;
                UpdateTitle_();
            }
        }
        #endregion

        #region Finalization

        /// <summary>
        /// Releases the panel, its controls and its view controls.
        /// </summary>
        protected override void Dispose(bool bManaged)
        {
            if (bManaged)
            {
                try
                {
                    // The finally block still disposes the base, the controls and m_pVC even if
                    // detaching or disposing the view throws.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                    m_name.Dispose();
                    m_nameLabel.Dispose();
                    m_changeImageButton.Dispose();
                    m_saveButton.Dispose();
                    m_pVC.Dispose();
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
