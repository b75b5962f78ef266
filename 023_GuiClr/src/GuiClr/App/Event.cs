/*
 * Abstract base for events that holds a native owner object and exposes its pointer to subclasses;
 * disposing runs the release hook and then disposes the owner.
 */
using Owl;

namespace GuiClr.App
{
    public abstract class Event : IEvent, System.IDisposable
    {
        protected readonly Owl.EventNativeOwner m_pNativeImplEvent;

        protected unsafe EventNativeImpl* NativeImpl
        {
            get { return m_pNativeImplEvent.GetRef(); }
        }

        public void ReleaseEventState()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseEventState();
                }
                finally
                {
                    // In finally so the owner is disposed even if ReleaseEventState throws;
                    // Dispose(false) does nothing.
                    m_pNativeImplEvent.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
