/*
 * Moves a callback onto a Windows Forms control's thread as a one-shot object. The InvokeBase
 * constructor takes a reference on the view model. BeginInvoke then either queues Invoke_ through
 * Control.BeginInvoke or disposes at once, and Invoke_ runs the subclass's DoInvoke_ and then
 * disposes. After BeginInvoke, an invoker is disposed either immediately or right after its
 * callback returns. Each sealed subclass stores one delegate and its arguments, and some copy
 * value arguments into buffers from Module1.@new in their constructor. Their Dispose overrides do
 * their own cleanup first and call base.Dispose in a finally, which drops the view-model
 * reference.
 */
namespace NativeBridge
{
    internal abstract class InvokeBase : System.IDisposable
    {
        /// <summary>
        /// Holds one added reference for the invoker's lifetime. It is null when the constructor
        /// saw IncreaseRefCount return 1 or less, which makes BeginInvoke skip the callback.
        /// </summary>
        protected ViewModelBase2 m_pRefClass;
        /// <summary>
        /// The control whose thread runs the callback; if null, BeginInvoke disposes without
        /// calling it.
        /// </summary>
        private System.Windows.Forms.Control m_pSynchronzationObject;
        protected abstract void DoInvoke_();

        public InvokeBase(ViewModelBase2 pRefClass, System.Windows.Forms.Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            // A null view model throws a plain System.Exception with the message shown, before any
            // reference is taken.
            if (m_pRefClass == null)
            {
                throw new System.Exception("NULL Ref Class");
            }

            // If IncreaseRefCount returns 1 or less, the field is cleared, so neither BeginInvoke
            // nor Dispose uses the view model afterwards. Example: a return of 3 keeps it, and
            // Dispose later calls DecreaseRefCount once.
            if (m_pRefClass.IncreaseRefCount() <= 1)
            {
                m_pRefClass = null;
            }
        }

        public void BeginInvoke()
        {
            // Three cases end in an immediate Dispose without calling the delegate: no control, no
            // view model, or a control without a window handle seen from its own thread. The last
            // case is InvokeRequired false and IsHandleCreated false, as for a control not yet
            // shown or already destroyed.
            System.Windows.Forms.Control syncObject = m_pSynchronzationObject;
            if (syncObject == null)
            {
                Dispose();
            }
            else if (m_pRefClass == null)
            {
                Dispose();
            }
            else if (!syncObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                Dispose();
            }
            else
            {
                // Control.BeginInvoke returns without waiting. Invoke_ then runs later on the
                // control's thread, which is also where the invoker gets disposed.
                m_pSynchronzationObject.BeginInvoke(new System.Windows.Forms.MethodInvoker(Invoke_));
            }

            return;
        }

        private void Invoke_()
        {
            // Dispose is reached only after DoInvoke_ returns normally, and it releases the
            // arguments right after their single use.
            DoInvoke_();
            Dispose();
        }

        private void OnDestruct()
        {
            if (m_pRefClass != null)
            {
                m_pRefClass.DecreaseRefCount();
            }
        }

        private void OnFinalize()
        {
            if (m_pRefClass != null)
            {
                m_pRefClass.DecreaseRefCount();
            }
        }

        private void Destruct_()
        {
            if (m_pRefClass != null)
            {
                m_pRefClass.DecreaseRefCount();
            }
        }

        /// <summary>
        /// An explicit dispose drops the view-model reference directly; the finalizer path reaches
        /// the same DecreaseRefCount through OnFinalize.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (m_pRefClass != null)
                {
                    m_pRefClass.DecreaseRefCount();
                }

                return;
            }

            OnFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize keeps the finalizer path from running for an object already
            // disposed.
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class ServerStatusListInvoker : InvokeBase
    {
        private GuiClr.Client.ViewControls.InteropServerStatusPtrListCb m_pDelegate;
        private unsafe std.iz* m_pParam1;

        protected sealed override unsafe void DoInvoke_()
        {
            // The stored pointer is passed on unchanged.
            m_pDelegate(m_pParam1);
            return;
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The return inside try does not skip the finally, so base.Dispose(true) always
                // follows ReleaseDelegate, and the view-model reference is dropped even if
                // ReleaseDelegate throws. The finalizer branch calls ReleaseNativeArg instead.
                try
                {
                    ReleaseDelegate();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                ReleaseNativeArg();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class DeviceManagerResultInvoker : InvokeBase
    {
        private GuiClr.Client.ViewControls.DeviceManagerResultHandler m_pDelegate;
        private unsafe uint* m_pParam1;
        private unsafe int* m_pParam2;
        private unsafe std.jg* m_pParam3;
        private unsafe float* m_pParam4;

        private void OnDestruct()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            // Three of the four values are read through their pointers when the callback runs, not
            // when the invoker was made; m_pParam3 is passed as the pointer itself.
            m_pDelegate(*m_pParam1, *m_pParam2, m_pParam3, *m_pParam4);
        }

        /// <summary>
        /// Both branches run Destruct_ before base.Dispose, so argument cleanup is the same whether
        /// disposal is explicit or comes from the finalizer path.
        /// </summary>
        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class ViewTabEditedInvoker : InvokeBase
    {
        private GuiClr.Client.ViewControls.InteropViewTabCb m_pDelegate;
        private unsafe Eagle.Uuid* m_pParam1;
        private unsafe boost.jf* m_pParam2;

        private void OnDestruct()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            // Both arguments stay pointers, so the callee sees whatever they point to at the
            // moment the callback runs.
            m_pDelegate(m_pParam1, m_pParam2);
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class UuidErrorInvoker : InvokeBase
    {
        private GuiClr.UuidErrorHandler m_pDelegate;
        private unsafe Eagle.Uuid* m_pParam1;
        private unsafe int* m_pParam2;

        private void OnDestruct()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            // The Uuid is forwarded as a pointer, while the error code is read from its buffer at
            // call time.
            m_pDelegate(m_pParam1, *m_pParam2);
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Takes no arguments to store, so its cleanup only clears the delegate.
    /// </summary>
    internal sealed class VoidInvoker : InvokeBase
    {
        private GuiClr.VoidHandler m_pDelegate;

        public VoidInvoker(ViewModelBase2 pRefClass, GuiClr.VoidHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }

        private void OnDestruct()
        {
            m_pDelegate = null;
        }

        private void OnFinalize()
        {
            m_pDelegate = null;
        }

        protected sealed override void DoInvoke_()
        {
            // Dispose clears m_pDelegate, and Invoke_ calls Dispose only after this line returns.
            m_pDelegate();
        }

        private void Destruct_()
        {
            m_pDelegate = null;
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_pDelegate = null;
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                m_pDelegate = null;
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class UuidInvoker : InvokeBase
    {
        private GuiClr.UuidHandler m_pDelegate;
        private unsafe Eagle.Uuid* m_pParam1;

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
            return;
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Explicit disposal uses ReleaseArgs and finalization uses ReleaseNativeArg;
                    // each is followed by base.Dispose with the matching flag.
                    ReleaseArgs();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                ReleaseNativeArg();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class AuthenticationInvoker : InvokeBase
    {
        private GuiClr.Client.ViewControls.AuthenticationHandler m_pDelegate;
        private unsafe uint* m_pParam1;
        private unsafe uint* m_pParam2;
        private unsafe float* m_pParam3;

        public unsafe AuthenticationInvoker(ViewModelBase2 pRefClass, GuiClr.Client.ViewControls.AuthenticationHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, uint* param1, uint* param2, float* param3) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // Each argument is copied into its own 4-byte block from Module1.@new, so the caller's
            // three pointers are read only here and need not stay valid after construction.
            // Example: param1 pointing at 7 gives m_pParam1 pointing at a separate 7. If an
            // allocation returns null, the matching field is left null.
            uint* copy1;
            var buffer1 = (uint*)Module1.@new(4ul);
            if (buffer1 != null)
            {
                *buffer1 = *param1;
                copy1 = buffer1;
            }
            else
            {
                copy1 = null;
            }

            m_pParam1 = copy1;
            var buffer2 = (uint*)Module1.@new(4ul);
            uint* copy2;
            if (buffer2 != null)
            {
                *buffer2 = *param2;
                copy2 = buffer2;
            }
            else
            {
                copy2 = null;
            }

            m_pParam2 = copy2;
            var buffer3 = (float*)Module1.@new(4ul);
            float* copy3;
            if (buffer3 != null)
            {
                *buffer3 = *param3;
                copy3 = buffer3;
            }
            else
            {
                copy3 = null;
            }

            m_pParam3 = copy3;
        }

        private void OnDestruct()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            // All three copies are dereferenced at call time.
            m_pDelegate(*m_pParam1, *m_pParam2, *m_pParam3);
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class FloatInvoker : InvokeBase
    {
        private GuiClr.FloatHandler m_pDelegate;
        private unsafe float* m_pParam1;

        public unsafe FloatInvoker(ViewModelBase2 pRefClass, GuiClr.FloatHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, float* param1) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // Same copy at construction as AuthenticationInvoker, with one 4-byte block for the
            // float.
            var buffer = (float*)Module1.@new(4ul);
            float* copy;
            if (buffer != null)
            {
                *buffer = *param1;
                copy = buffer;
            }
            else
            {
                copy = null;
            }

            m_pParam1 = copy;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
            return;
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseArgs();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                ReleaseNativeArg();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    internal sealed partial class UInt8Invoker : InvokeBase
    {
        private GuiClr.UInt8Handler m_pDelegate;
        private unsafe byte* m_pParam1;

        public unsafe UInt8Invoker(ViewModelBase2 pRefClass, GuiClr.UInt8Handler pDelegate, System.Windows.Forms.Control pSynchronizationObject, byte* param1) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // One byte holds the byte argument; the caller's pointer is read only here.
            var buffer = (byte*)Module1.@new(1ul);
            byte* copy;
            if (buffer != null)
            {
                *buffer = *param1;
                copy = buffer;
            }
            else
            {
                copy = null;
            }

            m_pParam1 = copy;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
            return;
        }

        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Same ReleaseArgs and ReleaseNativeArg split as UuidInvoker and FloatInvoker.
                    ReleaseArgs();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                ReleaseNativeArg();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
