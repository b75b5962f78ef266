/*
 * An image-panel button that opens a view of a text source. Both a click (after base handling) and
 * the public ViewTextSource call reach ViewTextSource_. Caption bar visibility changes refresh the
 * panel's visibility, and text-source list changes refresh its links.
 */
using GuiClr.App;
using Owl;
using boost;

namespace GuiClr.ImagePanel
{
    public partial class ImagePanelTextTransact : ImagePanelButton
    {
        #region Public

        public void ViewTextSource()
        {
            ViewTextSource_();
        }
        #endregion

        #region Protected

        protected override void OnClick_()
        {
            base.OnClick_();
            ViewTextSource_();
        }

        protected override void OnShowCaptionBarChanged_()
        {
            UpdateVisibility_();
        }
        #endregion

        #region Native Access

        private unsafe ImagePanelTextTransactNativeImpl* NativeImpl
        {
            get { return (ImagePanelTextTransactNativeImpl*)m_pNativeImplImagePanelTextTransact.GetRef(); }
        }
        #endregion

        #region Data

        ~ImagePanelTextTransact()
        {
            Dispose(false);
        }

        /// <summary>
        /// The TextSourceListInfo pointer is not read; any change to the list simply triggers
        /// UpdateLinks_.
        /// </summary>
        private unsafe void OnTextSourceListChanged_(TextSourceListInfo* pTextSourceListInfo)
        {
            UpdateLinks_();
        }

        /// <summary>
        /// Disposes in a fixed order: managed members, then the base panel, then the native object,
        /// then the client system object. The nested finally blocks make every later step run even
        /// when an earlier one throws. The finalizer path touches no managed members and only calls
        /// the base with false.
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_pNativeImplImagePanelTextTransact.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_pClientSystemVC.Dispose();
                            }
                            finally { }
                        }
                    }
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        IClientSystemVC m_pClientSystemVC;
        bool m_bLicensed;
        LinksVC m_pLinksVC;

        private static System.Drawing.Bitmap ms_pBitmap = Base.Helpers.ResourceLoader.GetBitmap("Pos");


        /// <summary>
        /// Released by Dispose(true) after the base panel and before m_pClientSystemVC; NativeImpl
        /// reads the native object through this manager.
        /// </summary>
        readonly IObjectManager<ImagePanelTextTransactNativeImpl> m_pNativeImplImagePanelTextTransact;
        #endregion
    }
}
