/*
 * Holds a native geometry pointer for BaseRoiGeometry and runs Clear both on explicit disposal and
 * on finalization, handing out the pointer without giving up ownership.
 */
namespace Owl
{
    internal partial class RoiGeometryNativeOwner : System.IDisposable
    {
        private unsafe global::GuiClr.App.BaseRoiGeometryPrivateImpl* pNative;

        private unsafe global::IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Finalizer path: when Dispose was never called, Clear still runs, through Dispose(false).
        /// </summary>
        ~RoiGeometryNativeOwner()
        {
            Dispose(false);
        }

        private void OnFinalize()
        {
            Clear();
        }

        private void OnDispose()
        {
            Clear();
        }

        /// <summary>
        /// Returns the stored pointer as it is; BaseRoiGeometry's NativePtr indexer reinterprets
        /// it, and ownership stays here.
        /// </summary>
        public unsafe global::GuiClr.App.BaseRoiGeometryPrivateImpl* GetRef()
        {
            return pNative;
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Clear keeps the finalizer from running Clear a second
            // time.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
