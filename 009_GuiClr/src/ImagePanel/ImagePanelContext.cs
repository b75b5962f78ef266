/*
 * Builds the right-click menu for an image panel. Its items are first created, then added in fixed
 * groups, with a separator placed only where groups on both sides have an available item. Each
 * click handler forwards to the owning panel, to the global display setup form, or to the app-wide
 * setup. When the menu closes, it schedules its own disposal through BeginInvoke, and disposal
 * releases each item and clears its field.
 */
using Control = System.Windows.Forms.Control;
using IntPtr = System.IntPtr;
using ToolStripItem = System.Windows.Forms.ToolStripItem;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
using ToolStripRenderMode = System.Windows.Forms.ToolStripRenderMode;
using ToolStripSeparator = System.Windows.Forms.ToolStripSeparator;
using ToolStripDropDownClosedEventArgs = System.Windows.Forms.ToolStripDropDownClosedEventArgs;
using EventArgs = System.EventArgs;
using TimeSpan = System.TimeSpan;
using System;
using System.Windows.Forms;

namespace GuiClr.ImagePanel
{
    public partial class ImagePanelContext : ContextMenuStrip
    {
        private ToolStripMenuItem m_pFocusImageCI;
        private ToolStripMenuItem m_pSnapshotCI;
        private ToolStripMenuItem m_pDisplayPropertiesCI;
        private ToolStripMenuItem m_pFitToPanelCI;
        private ToolStripMenuItem m_pLiveModeCI;
        private ToolStripMenuItem m_pPlaybackModeCI;
        private ToolStripMenuItem m_pReplay30SecCI;
        private ToolStripMenuItem m_pReplay60SecCI;
        private ToolStripMenuItem m_pReplay90SecCI;
        private ToolStripMenuItem m_pCameraPropertiesCI;
        private ToolStripMenuItem m_pEndCI;

        #region Construction/Destruction
        public ImagePanelContext(ImagePanel pImagePanel)
        {
            // The panel is stored before the items are built, because the click handlers call into
            // it.
            m_pImagePanel = pImagePanel;
            try
            {
                CreateItems_();
                AddItems_();

                // Draws the menu with the renderer chosen by ToolStripManager, not a renderer
                // fixed on this strip.
                RenderMode = ToolStripRenderMode.ManagerRenderMode;

                // Leaves room for check marks on the left and none for item images.
                ShowCheckMargin = true;
                ShowImageMargin = false;
            }
            catch (Exception)
            {
                // If building the items fails, the caller never receives an object it could
                // dispose, so the base cleanup runs here before the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Item fields are released only on the explicit disposal path; the finalizer path
            // passes false straight to the base.
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    // The finally block makes base cleanup run even when disposing one of the
                    // items throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
        #region Operations
        /// <summary>
        /// Each group is added whole and rests on Available as read at this moment. A separator
        /// goes between two groups only when both have something to show. For example, if focus,
        /// fit and snapshot are available but live and playback are not, no separator follows the
        /// first group. Subclasses may override this to change the layout.
        /// </summary>
        protected virtual void AddItems_()
        {
            Items.Add(m_pFocusImageCI);
            Items.Add(m_pFitToPanelCI);
            Items.Add(m_pSnapshotCI);

            if (m_pFocusImageCI.Available || m_pFitToPanelCI.Available || m_pSnapshotCI.Available)
            {
                if (m_pLiveModeCI.Available || m_pPlaybackModeCI.Available)
                {
                    Items.Add(new ToolStripSeparator());
                }
            }

            Items.Add(m_pLiveModeCI);
            Items.Add(m_pPlaybackModeCI);

            if (m_pLiveModeCI.Available || m_pPlaybackModeCI.Available)
            {
                if (m_pReplay30SecCI.Available)
                {
                    Items.Add(new ToolStripSeparator());
                }
            }

            Items.Add(m_pReplay30SecCI);
            Items.Add(m_pReplay60SecCI);
            Items.Add(m_pReplay90SecCI);

            // The replay group counts as present only through its 30-second item, so the 60- and
            // 90-second items don't decide this separator.
            if (m_pReplay30SecCI.Available && m_pEndCI.Available)
            {
                Items.Add(new ToolStripSeparator());
            }

            Items.Add(m_pEndCI);

            // The close item and the properties group get a separator only when the close item and
            // at least one properties item are both available.
            if (m_pEndCI.Available)
            {
                if (m_pDisplayPropertiesCI.Available || m_pCameraPropertiesCI.Available)
                {
                    Items.Add(new ToolStripSeparator());
                }
            }

            Items.Add(m_pDisplayPropertiesCI);
            Items.Add(m_pCameraPropertiesCI);
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Disposal is posted through BeginInvoke rather than called here, so it runs after the
        /// close handling has returned. A disposed menu can't be shown again, so each showing needs
        /// a new instance.
        /// </summary>
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
            BeginInvoke(new VoidHandler(OnClosed_));
        }
        #endregion
        #region Implementation
        /// <summary>
        /// The null checks cover items that were never created. Clearing each field makes a second
        /// call do nothing.
        /// </summary>
        private void Destruct_()
        {
            if (m_pFocusImageCI != null)
                m_pFocusImageCI.Dispose();
            m_pFocusImageCI = null;
            if (m_pSnapshotCI != null)
                m_pSnapshotCI.Dispose();
            m_pSnapshotCI = null;
            if (m_pDisplayPropertiesCI != null)
                m_pDisplayPropertiesCI.Dispose();
            m_pDisplayPropertiesCI = null;
            if (m_pFitToPanelCI != null)
                m_pFitToPanelCI.Dispose();
            m_pFitToPanelCI = null;
            if (m_pLiveModeCI != null)
                m_pLiveModeCI.Dispose();
            m_pLiveModeCI = null;
            if (m_pPlaybackModeCI != null)
                m_pPlaybackModeCI.Dispose();
            m_pPlaybackModeCI = null;
            if (m_pCameraPropertiesCI != null)
                m_pCameraPropertiesCI.Dispose();
            m_pCameraPropertiesCI = null;
            if (m_pReplay30SecCI != null)
                m_pReplay30SecCI.Dispose();
            m_pReplay30SecCI = null;
            if (m_pReplay60SecCI != null)
                m_pReplay60SecCI.Dispose();
            m_pReplay60SecCI = null;
            if (m_pReplay90SecCI != null)
                m_pReplay90SecCI.Dispose();
            m_pReplay90SecCI = null;
            if (m_pEndCI != null)
                m_pEndCI.Dispose();
            m_pEndCI = null;
        }

        // Event handlers
        private void OnFocusImageClick_(object sender, EventArgs e)
        {
            m_pImagePanel.ToggleFocusMode();
        }

        private void OnDisplayPropertiesClick_(object sender, EventArgs e)
        {
            ImagePanelSetupForm.ShowGlobalForm(m_pImagePanel);
        }

        private void OnFitToPanelClick_(object sender, EventArgs e)
        {
            m_pImagePanel.FitToPanel();
        }

        private void OnSnapshotClick_(object sender, EventArgs e)
        {
            // Only this handler checks the panel reference before using it.
            if (m_pImagePanel != null)
            {
                m_pImagePanel.SaveSnapshot();
            }
        }

        private void OnLiveModeClick_(object sender, EventArgs e)
        {
            // After the panel changes mode, the view panel containing it, if any, recomputes its
            // stream mode.
            m_pImagePanel.GoLiveMode();

            if (m_pImagePanel.ParentViewPanel != null)
                m_pImagePanel.ParentViewPanel.RecalcStreamMode();
        }

        private void OnPlaybackModeClick_(object sender, EventArgs e)
        {
            m_pImagePanel.GoPlaybackMode();

            if (m_pImagePanel.ParentViewPanel != null)
                m_pImagePanel.ParentViewPanel.RecalcStreamMode();
        }

        private void OnReplay30SecClick_(object sender, EventArgs e)
        {
            // Replay takes how far back to go as a TimeSpan; here that is 30 seconds.
            TimeSpan offset = TimeSpan.FromSeconds(30.0);
            m_pImagePanel.Replay(offset);
        }

        private void OnReplay60SecClick_(object sender, EventArgs e)
        {
            TimeSpan offset = TimeSpan.FromSeconds(60.0);
            m_pImagePanel.Replay(offset);
        }

        private void OnReplay90SecClick_(object sender, EventArgs e)
        {
            TimeSpan offset = TimeSpan.FromSeconds(90.0);
            m_pImagePanel.Replay(offset);
        }

        private void OnCameraPropertiesClick_(object sender, EventArgs e)
        {
            // Camera properties go to the application-wide setup, not to this panel.
            App.GuiManager.Instance.DoSetup();
        }

        private void OnEndClick_(object sender, EventArgs e)
        {
            m_pImagePanel.Close();
        }

        private void OnClosed_()
        {
            if (this != null)
                Dispose();
        }
        #endregion
    }
}
