using System;
using System.Runtime.CompilerServices;


namespace NativeHandles
{
    /// <summary>
    /// Holder for the network setup page capabilities
    /// </summary>
    internal partial class NetworkCapsHolder : IDisposable
    {
        /// <summary>
        /// Destructor
        /// </summary>
        private void Destructor_()
        {
            {
                // Every teardown path releases the capabilities through Clear.
                Clear();
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        private void Finalizer_()
        {
            {
                Clear();
            }
        }
        
        
        /// <summary>
        /// operator ->
        /// </summary>
        [SpecialName]
        public unsafe Eagle.NativeWordR *op_MemberSelection()
        {
            // This is the arrow operator for the holder; it returns the same pointer as GetRef.
            return pNative;
        }
        
        /// <summary>
        /// Get the held capabilities
        /// </summary>
        public unsafe Eagle.NativeWordR *GetRef()
        {
            // The pointer is still owned by this holder and becomes invalid after Clear.
            return(pNative);
        }

        /// <summary>
        /// Dispose(bool)
        /// </summary>
        protected virtual void Dispose(Boolean b)
        {
            // Both branches release the same way, whatever the disposal source.
            if (b)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            // The capabilities are already released, so finalization is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Pointer to the capabilities
        /// </summary>
        private unsafe Eagle.NativeWordR *pNative;

        /// <summary>
        /// Pointer to Deleter
        /// </summary>
        private unsafe IAutoNativePtrDeleter *m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
