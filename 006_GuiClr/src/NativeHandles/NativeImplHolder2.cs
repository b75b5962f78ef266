/*
 * Owns one native ROISetupPageNativeImpl pointer together with the deleter that frees it, hands
 * out the raw pointer, and releases both through Module1.ReleaseOwned on disposal.
 */
namespace NativeHandles
{
    using System;
    using System.Runtime.InteropServices;
    
    
    internal partial class NativeImplHolder2 : System.IDisposable
    {
        
        private unsafe GuiClr.Client.SetupWindows.ROISetupPageNativeImpl* pNative;
        
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
        
        public unsafe GuiClr.Client.SetupWindows.ROISetupPageNativeImpl* op_MemberSelection()
        {
            // The pointer stays owned by this holder and is invalid after Dispose.
            return this.pNative;
        }
        
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Frees the native object whether or not disposing is true.
            this.Clear();
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
