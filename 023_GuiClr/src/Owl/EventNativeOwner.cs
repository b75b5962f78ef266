/*
 * Holds a native event pointer for its managed holder and runs Clear both on explicit disposal and
 * on finalization, handing out the pointer without giving up ownership.
 */
using Owl;

namespace Owl
{
    public partial class EventNativeOwner : System.IDisposable
    {
        private unsafe global::GuiClr.App.EventNativeImpl* pNative;

        private unsafe global::IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Finalizer path: when Dispose was never called, Clear still runs, through Dispose(false).
        /// </summary>
        ~EventNativeOwner()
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
        /// Returns the stored pointer as it is; ownership stays with this object.
        /// </summary>
        public unsafe global::GuiClr.App.EventNativeImpl* GetRef()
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
