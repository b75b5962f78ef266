/*
 * RequestVC is a view controller over a ViewModelBase model: it keeps the storage that Initialize
 * allocates as its model and attaches no callbacks. It exposes the Busy, ConnectionError and
 * RequestResult events, and Busy and ConnectionError are fired through protected raise_ methods.
 * Disposal runs its own empty cleanup and then hands off to the base, which frees the model.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeHandles;

namespace GuiClr.Panels
{
    partial class RequestVC : ViewModelBase
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe boost.ViewModelPtr* CreateModel_(boost.ViewModelPtr* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        public RequestVC()
        {
        }

        void Destruct_()
        {
        }

        /// <summary>
        /// Destruct_ runs inside try so that base.Dispose, which detaches and deletes the model,
        /// still runs if the derived cleanup throws. The two branches differ only in the flag
        /// passed down.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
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

        BoolHandler m_delegate0;
        /// <summary>
        /// Synchronized add and remove lock on the instance, so two threads subscribing at once
        /// cannot lose a handler to Combine's read-modify-write.
        /// </summary>
        public event BoolHandler Busy{[MethodImpl(MethodImplOptions.Synchronized)]add{m_delegate0 = (BoolHandler)Delegate.Combine(m_delegate0, value);}[MethodImpl(MethodImplOptions.Synchronized)]remove{m_delegate0 = (BoolHandler)Delegate.Remove(m_delegate0, value);}}
        protected void raise_Busy([MarshalAs(UnmanagedType.U1)] bool value0)
        {
            // Copying the field to a local first means a concurrent remove that empties the list
            // cannot turn the null check into a null call.
            var pHandler = m_delegate0;
            if (pHandler != null)
            {
                pHandler(value0);
            }
        }
        ErrorHandler m_delegate1;
        public event ErrorHandler ConnectionError{[MethodImpl(MethodImplOptions.Synchronized)]add{m_delegate1 = (ErrorHandler)Delegate.Combine(m_delegate1, value);}[MethodImpl(MethodImplOptions.Synchronized)]remove{m_delegate1 = (ErrorHandler)Delegate.Remove(m_delegate1, value);}}
        protected void raise_ConnectionError(int value0)
        {
            var pHandler = m_delegate1;
            if (pHandler != null)
            {
                pHandler(value0);
            }
        }
        RequestResultHandler m_delegate2;
        public event RequestResultHandler RequestResult{[MethodImpl(MethodImplOptions.Synchronized)]add{m_delegate2 = (RequestResultHandler)Delegate.Combine(m_delegate2, value);}[MethodImpl(MethodImplOptions.Synchronized)]remove{m_delegate2 = (RequestResultHandler)Delegate.Remove(m_delegate2, value);}}
    }
}
