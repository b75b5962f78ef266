/*
 * An image-panel button that fires a digital output. Both a click (after the base click handling)
 * and the public Trigger call go through Trigger_. Native state is reached through NativeImpl. All
 * instances share one static LinksVC whose reference count is lowered by each disposal and by the
 * shutdown handler.
 */
using GuiClr.App;

namespace GuiClr.ImagePanel
{    
    public partial class ImagePanelDigitalOutput : ImagePanelButton
    {
        #region Public

        public void Trigger()
        {
            Trigger_();
        }
        #endregion

        #region Protected

        protected override void OnClick_()
        {
            base.OnClick_();
            Trigger_();
        }
        #endregion

        #region Native Access

        private unsafe ImagePanelDigitalOutputNativeImpl* NativeImpl
        {
            get { return (ImagePanelDigitalOutputNativeImpl*)m_pNativeImpl.GetRef(); }
        }
        #endregion

        #region Data

        ~ImagePanelDigitalOutput()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases in order: the shared LinksVC subscription and reference, then the base panel,
        /// then the native object. Each step sits in a finally, so a throw in an earlier step still
        /// runs the later ones. The finalizer path only calls the base with false.
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ms_pLinksVC.LinkChanged -= OnLinkChanged_;
                    ms_pLinksVC.DecreaseRefCount();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pNativeImpl.Dispose();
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

        private static System.Drawing.Bitmap ms_pBitmap = Base.Helpers.ResourceLoader.GetBitmap("Service");
        private static LinksVC ms_pLinksVC;

        /// <summary>
        /// Nulls the static after lowering its count, so a repeated call does nothing further.
        /// </summary>
        private static void OnShutdown_()
        {
            if (ms_pLinksVC != null)
            {
                ms_pLinksVC.DecreaseRefCount();
                ms_pLinksVC = null;
            }
        }


        private readonly unsafe Owl.IObjectManager<ImagePanelDigitalOutputNativeImpl> m_pNativeImpl;
        #endregion
    }
}
