/*
 * SearchVC is a view controller over a ModelViewBase search model: it keeps the storage that
 * Initialize hands it as the model. It exposes five events (ResultsChanged, Searching, Error,
 * SelectedIndexChanged, ExportError), each with a synchronized add/remove pair and a protected
 * raise_ method that fires it. Disposal sends the managed path through DestructManaged_ and the
 * finalizer path through DestructFinal_, both ending in the empty Destruct_. It then always calls
 * base.Dispose so the model is released.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeHandles;

namespace GuiClr.Panels
{
    partial class SearchVC : ModelViewBase
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe boost.SearchModelPtr* CreateModel_(boost.SearchModelPtr* p0)
        {
            // Returning p0 unchanged makes the allocated eight bytes the model pointer that
            // ModelViewBase.Dispose later frees.
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        public SearchVC()
        {
        }

        /// <summary>
        /// AttachCbs_ hooks nothing on the engine stand-in, so there is nothing to detach.
        /// </summary>
        void Destruct_()
        {
        }

        void DestructManaged_()
        {
            Destruct_();
        }

        void DestructFinal_()
        {
            Destruct_();
        }

        /// <summary>
        /// The try/finally on each path makes sure base.Dispose runs, detaching and freeing the
        /// model, even if the derived cleanup throws. The flag passed to the base matches the one
        /// received.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1), In] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestructManaged_();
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
                    DestructFinal_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        VoidHandler m_delegate0;

        public event VoidHandler ResultsChanged
        {
            // Synchronized accessors lock on the instance, so concurrent subscriptions are
            // serialized and no handler is dropped from the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delegate0 = (VoidHandler)Delegate.Combine(m_delegate0, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delegate0 = (VoidHandler)Delegate.Remove(m_delegate0, value);
            }
        }

        protected void raise_ResultsChanged()
        {
            // Reading the field once into a local keeps a concurrent unsubscribe from nulling the
            // delegate between the check and the call.
            VoidHandler pHandler = m_delegate0;
            if (pHandler != null)
            {
                pHandler();
            }
        }

        BoolHandler m_delegate1;

        public event BoolHandler Searching
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delegate1 = (BoolHandler)Delegate.Combine(m_delegate1, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delegate1 = (BoolHandler)Delegate.Remove(m_delegate1, value);
            }
        }

        protected void raise_Searching([MarshalAs(UnmanagedType.U1), In] bool value0)
        {
            BoolHandler pHandler = m_delegate1;
            if (pHandler != null)
            {
                pHandler(value0);
            }
        }

        UuidErrorHandler m_delegate2;

        public event UuidErrorHandler Error
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delegate2 = (UuidErrorHandler)Delegate.Combine(m_delegate2, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delegate2 = (UuidErrorHandler)Delegate.Remove(m_delegate2, value);
            }
        }

        /// <summary>
        /// The Uuid is passed as the caller's pointer, not copied, so handlers see the caller's
        /// storage directly. Keeping that pointer after the call depends on the storage outliving
        /// it.
        /// </summary>
        protected unsafe void raise_Error(Eagle.Uuid* value0, int value1)
        {
            UuidErrorHandler pHandler = m_delegate2;
            if (pHandler != null)
            {
                pHandler(value0, value1);
            }
        }

        UInt32Handler m_delegate3;

        public event UInt32Handler SelectedIndexChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delegate3 = (UInt32Handler)Delegate.Combine(m_delegate3, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delegate3 = (UInt32Handler)Delegate.Remove(m_delegate3, value);
            }
        }

        /// <summary>
        /// Fires with the index exactly as given. No range check is made here, so handlers receive
        /// whatever unsigned value the caller passes.
        /// </summary>
        protected void raise_SelectedIndexChanged(uint value0)
        {
            UInt32Handler pHandler = m_delegate3;
            if (pHandler != null)
            {
                pHandler(value0);
            }
        }

        ErrorHandler m_delegate4;

        public event ErrorHandler ExportError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delegate4 = (ErrorHandler)Delegate.Combine(m_delegate4, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delegate4 = (ErrorHandler)Delegate.Remove(m_delegate4, value);
            }
        }

        protected void raise_ExportError(int value0)
        {
            ErrorHandler pHandler = m_delegate4;
            if (pHandler != null)
            {
                pHandler(value0);
            }
        }
    }
}
