using System;

namespace NativeHandles
{
    partial class RuleControlNativeHandle : IDisposable
    {
        /// <summary>
        /// Owns a native RuleControl implementation and frees it through Clear, on either Dispose
        /// or finalization.
        /// </summary>
        private unsafe GuiClr.Client.RuleMgmt.RuleControlNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// The returned pointer is valid only until this handle is disposed.
        /// </summary>
        public unsafe GuiClr.Client.RuleMgmt.RuleControlNativeImpl* GetRef()
        {
            return pNative;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
            Clear();
        }

        ~RuleControlNativeHandle()
        {
            Dispose( false );
        }
    }
}
