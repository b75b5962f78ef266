namespace NativeHandles
{
    internal partial class CapsNativeHolder : System.IDisposable
    {
        private unsafe Eagle.NativeWordM* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe Eagle.NativeWordM* op_MemberSelection()
        {
            return pNative;
        }

        /// <summary>
        /// Native memory is released on both dispose and finalize, so Clear runs regardless of the
        /// flag.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Backstop for holders never disposed; the native object would otherwise leak.
        /// </summary>
        ~CapsNativeHolder()
        {
            Dispose( false );
        }
    }

    internal partial class SetupPageNativeHolder : System.IDisposable
    {
        private unsafe GuiClr.Client.SetupWindows.DigitalIoMgmtSetupPageNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe GuiClr.Client.SetupWindows.DigitalIoMgmtSetupPageNativeImpl* op_MemberSelection()
        {
            return pNative;
        }

        protected virtual void Dispose( bool disposing )
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Backstop for holders never disposed; the native object would otherwise leak.
        /// </summary>
        ~SetupPageNativeHolder()
        {
            Dispose( false );
        }
    }
}
