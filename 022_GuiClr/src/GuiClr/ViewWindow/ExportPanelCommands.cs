using GuiClr.App;

namespace GuiClr.ViewWindow
{
    #region Menu

    public partial class ExportMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportMenuItem(ViewWindow pViewWindow)
        {
            // Export menu item. Visibility is recalculated whenever user rights change or
            // AlwaysShow is set.
            m_pViewWindow = pViewWindow;

            // GUIGET01006: User Rights
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            // A new delegate of the same target and method is equal to this one, so the -= in
            // Destruct_ removes it.
            m_pUserRightsVC.UserRightsChanged += new UuidHandler(OnUserRightsChanged_);
            // Sets visibility once at construction, since no rights event may arrive before the
            // item is shown.
            UpdateVisible_();
        }

        /// <summary>
        /// Destructors
        /// </summary>
        private void Destruct_()
        {
            // GUIGET01006: User Rights
            m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);
        }

        /// <summary>
        /// Write-only; setting the current value again does nothing.
        /// </summary>
        public bool AlwaysShow
        {
            set
            {
                if (m_bAlwaysShow != value)
                {
                    m_bAlwaysShow = value;
                    UpdateVisible_();
                }
            }
        }

        /// <summary>
        /// On user rights changed event handler
        /// </summary>
        private void OnUserRightsChanged_(Eagle.Uuid serverUuid)
        {
            // The server id is ignored; any rights change triggers a full recalculation.
            UpdateVisible_();
        }

        /// <summary>
        /// Handle Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The rights handler is removed on the disposing path, because the shared
                    // UserRightsVC would otherwise keep calling this item.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Data members

        /// GUIGET01002: Resuse the same GUI Client
        ///
        /// Client Objects
        /// (We hold a copy to our "parent" so we can communicate)
        ViewWindow m_pViewWindow = null;

        // GUIGET01006: User Rights
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;

        // GUIWISH01061: Always show Redact option
        bool m_bAlwaysShow = false;
        #endregion
    }

    // ExportMenuItem

    #endregion //Menu

    #region Button

    public partial class ExportButton : System.Windows.Forms.ToolStripButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportButton(ViewWindow pViewWindow)
        {
            // Toolbar twin of ExportMenuItem with the same visibility rules.
            m_pViewWindow = pViewWindow;

            //GUIGET01006: User Rights
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            m_pUserRightsVC.UserRightsChanged += new UuidHandler(OnUserRightsChanged_);
            UpdateVisible_();
        }

        /// <summary>
        /// Destructors
        /// </summary>
        private void Destruct_()
        {
            // GUIGET01006: User Rights
            m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);
        }

        public bool AlwaysShow
        {
            set
            {
                // Visibility is only refreshed when the value changes.
                if (m_bAlwaysShow != value)
                {
                    m_bAlwaysShow = value;
                    UpdateVisible_();
                }
            }
        }

        /// <summary>
        /// On user rights changed event handler
        /// </summary>
        private void OnUserRightsChanged_(Eagle.Uuid serverUuid)
        {
            UpdateVisible_();
        }

        /// <summary>
        /// Handle Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Data members

        /// GUIGET01002: Resuse the same GUI Client
        ///
        /// Client Objects
        /// (We hold a copy to our "parent" so we can communicate)
        ViewWindow m_pViewWindow = null;

        // GUIGET01006: User Rights
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;

        // GUIWISH01061: Always show Redact option
        bool m_bAlwaysShow = false;

        #endregion
    }

    // ExportButton

    #endregion // Button

    #region Menu

    public class ShowExportMenuCommand : ExportMenuItem
    {
        public ShowExportMenuCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Menu

    #region Button

    /// <summary>
    /// Thin subclass that only passes the view window to ExportButton.
    /// </summary>
    public class ShowExportButtonCommand : ExportButton
    {
        public ShowExportButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Button
}
