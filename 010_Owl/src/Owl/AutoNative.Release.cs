namespace Owl
{
    // The release half of Owl's native holders: each frees its native object and its deleter and
    // empties itself, so a second Clear does nothing (as RenderTargetNativeHandle does).
    unsafe partial class NativeHolderOne
    {
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    unsafe partial class NativeHolderTwo
    {
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    unsafe partial class NativeHolderThree
    {
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    unsafe partial class NativeHolderFour
    {
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    unsafe partial class ClientSystemVCNativeHolder
    {
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    abstract partial class ViewControlModelBase
    {
        /// <summary>
        /// Detaches the subclass (on Dispose only), then frees the model storage that Initialize
        /// allocated; the callback list goes with the model.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnDetach_();
            }
            if (m_pModel != null)
            {
                Native.Delete(m_pModel);
                m_pModel = null;
            }
            m_pCbList = null;
        }
    }
}
