using System;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Client.Controls;
using CmnClient;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The half of PrivacyZonesSetupPage that no file held, written from the page's own code: the
    /// built (029) image panel hosted in m_imagePanelParent on the selected device, the events the
    /// page's handlers answer, the layout of its controls, and the zone list kept with the control
    /// set's two info items (m_privacyZoneRectHolder, m_privacyZoneStringHolder). The items' values
    /// are the native engine's: its stand-in holds none and the holders hand out no value.
    /// </summary>
    internal partial class PrivacyZonesSetupPage
    {
        /// <summary>
        /// Creates the image panel on the selected device and hooks the page's handlers.
        /// </summary>
        private void ConstructControls_()
        {
            m_pImagePanel = new GuiClr.ImagePanel.ImagePanel();
            m_pImagePanel.DeviceId = SelectedObject as DeviceGid;
            m_pImagePanel.StreamMode = GuiClr.App.StreamMode.Live;
            m_pImagePanel.DragRectangleChanged += OnRoiChanged_;
            m_pImagePanel.SourceRoiChanged += OnImageBoundsChanged_;

            var imagePanelHost = new System.Windows.Forms.Integration.ElementHost();
            imagePanelHost.Dock = DockStyle.Fill;
            imagePanelHost.Child = m_pImagePanel;
            m_imagePanelToolBar.Items.Add(m_imagePanelArrowButton);
            m_imagePanelToolBar.Items.Add(m_imagePanelPtzButton);
            m_imagePanelToolBar.Dock = DockStyle.Top;
            m_imagePanelParent.Controls.Add(imagePanelHost);
            m_imagePanelParent.Controls.Add(m_imagePanelToolBar);

            m_pControlList.Add(m_privacyZoneRectHolder);
            m_pControlList.Add(m_privacyZoneStringHolder);
            m_privacyZoneRectHolder.ItemChanged += OnPrivacyZonesChanged_;
            m_privacyZoneStringHolder.ItemChanged += OnPrivacyZonesChanged_;

            m_list.SelectedItemChanged += OnSelectedItemChanged_;
            m_addButton.Click += OnAddButtonClick_;

            // No zone can be added until the camera's image is shown (OnImageBoundsChanged_).
            m_addButton.Enabled = false;
            SetPtzMode_(false);
        }

        /// <summary>
        /// The list with its label and the add and remove buttons on the left, the image panel
        /// with its toolbar beside them.
        /// </summary>
        protected override void AddControls_()
        {
            m_listLabel.AutoSize = true;
            GuiClr.Layout.Position(m_listLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
            m_list.Size = new System.Drawing.Size(GuiClr.Layout.ScaleX(200), GuiClr.Layout.ScaleY(300));
            GuiClr.Layout.PositionBelow(m_list, m_listLabel);
            m_addButton.Size = GuiClr.Layout.s_defaultButtonSize;
            GuiClr.Layout.PositionBelow(m_addButton, m_list);
            m_removeButton.Size = GuiClr.Layout.s_defaultButtonSize;
            GuiClr.Layout.PositionBeside(m_removeButton, m_addButton);
            m_imagePanelParent.Size = new System.Drawing.Size(GuiClr.Layout.ScaleX(480), GuiClr.Layout.ScaleY(360));
            GuiClr.Layout.Position(m_imagePanelParent, GuiClr.Layout.Beside(m_list, GuiClr.Layout.s_controlBufferLarge), m_listLabel.Top);

            Controls.Add(m_listLabel);
            Controls.Add(m_list);
            Controls.Add(m_addButton);
            Controls.Add(m_removeButton);
            Controls.Add(m_imagePanelParent);
        }

        private void OnAddButtonClick_(Object sender, EventArgs e)
        {
            this.AddPrivacyZone_();
        }

        /// <summary>
        /// Refills the list from the zones the control set's items give (and the most zones the
        /// device takes). The holders hand out no value (the items are kept by the engine, whose
        /// stand-in holds none), so the list is left with no zones and the most stays as it was.
        /// </summary>
        private void LoadValues_()
        {
            m_list.ClearItems();
        }

        /// <summary>
        /// Hands the list back to the control set's items through the holders' proxies, as the
        /// info-item controls hand theirs (the zones go into the native item record; no proxy
        /// before the holders are mapped); the control set's VC then reports the pending edit.
        /// </summary>
        private void SaveValues_()
        {
            InfoItemProxy.SetItem(m_privacyZoneRectHolder.GetProxy());
            InfoItemProxy.SetItem(m_privacyZoneStringHolder.GetProxy());
        }

        /// <summary>
        /// Commits the zone edits still pending before runAfterCommit (null: nothing more) runs:
        /// with edits pending it is queued for OnPageStateChanged_, as the remove button queues its
        /// refresh, and the page commits; with none it runs at once.
        /// </summary>
        private void CommitPendingPrivacyZones_(VoidHandler runAfterCommit)
        {
            if (GetPageState_() == SetupPageState_t.SPS_ExplicitCommit)
            {
                m_pRunAfterCommit = runAfterCommit;
                Commit_(false, false);
            }
            else if (runAfterCommit != null)
            {
                runAfterCommit();
            }
        }

        /// <summary>
        /// Shows the selected zone on the image panel (no selection hides the drag rectangle).
        /// </summary>
        private void UpdateToSelectedPrivacyZone_()
        {
            this.UpdateImagePanelROI_();
        }

        /// <summary>
        /// Arrow (edit the zone) or PTZ (steer the camera) mode, with the toolbar button that shows
        /// it checked.
        /// </summary>
        private void SetPtzMode_(bool bPtzMode)
        {
            m_bPtzMode = bPtzMode;
            m_imagePanelArrowButton.Checked = !bPtzMode;
            m_imagePanelPtzButton.Checked = bPtzMode;
        }
    }
}
