/*
 * Ties a reference-counted native model to managed events and to one-shot callbacks that run on a
 * Windows Forms control's thread. RefCountedModel builds its native model once in Initialize,
 * counts references with Interlocked, and disposes itself when the count drops to zero or below.
 * SearchVC builds on it and exposes four events whose add and remove accessors are locked and
 * whose raise_ methods call a snapshot of the handlers. Each CallbackInvoker takes a reference on
 * a model when constructed and posts itself through Control.BeginInvoke. It then runs its typed
 * delegate once and disposes itself, which can release that reference. The GcHandle structs
 * forward copy and release of a 64-bit handle to Module1 helpers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GuiClr.Search;
using GuiClr;
using GuiClr.App;
using Interop.Layouts;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Owl
{
    public abstract partial class RefCountedModel : IViewControlBase, IDisposable
    {
        /// <summary>
        /// Stays null until Initialize stores a created model, and that null test is what stops a
        /// second Initialize call from building a second model.
        /// </summary>
        protected unsafe NativeBsqBlock* m_pModel;
        private unsafe NativeAdyBlock* m_pCbList;
        /// <summary>
        /// Changed only through Interlocked and starting at 0, so IsValid is false until the first
        /// IncreaseRefCount.
        /// </summary>
        private int m_refCount;
        /// <summary>
        /// Receives the block from Module1.@new(16) and returns the pointer Initialize stores. If
        /// it throws, Initialize hands that block back to Module1.delete with the same size.
        /// </summary>
        protected abstract unsafe NativeBsqBlock* CreateModel_(NativeBsqBlock* p0);
        /// <summary>
        /// Called right after m_pModel is assigned, so implementations can already reach the new
        /// model.
        /// </summary>
        protected abstract void AttachCbs_();

        /// <summary>
        /// The explicit-dispose and finalizer paths both end in Destruct_, so the teardown is the
        /// same either way.
        /// </summary>
        private void OnDispose_()
        {
            Destruct_();
        }

        private void OnFinalize_()
        {
            Destruct_();
        }

        /// <summary>
        /// created_ becomes true only after CreateModel_ returns, so the finally block frees the
        /// raw block only while an exception is in flight. If Module1.@new yields null,
        /// CreateModel_ is skipped and m_pModel stays null. AttachCbs_ and Initialize_ still run in
        /// that case.
        /// </summary>
        public virtual unsafe void Initialize()
        {
            if (m_pModel == null)
            {
                var pModel_ = (NativeBsqBlock*)Module1.@new(16);
                bool created_ = false;
                NativeBsqBlock* pCreated_;
                try
                {
                    pCreated_ = pModel_ != null ? CreateModel_(pModel_) : null;
                    created_ = true;
                }
                finally
                {
                    if (!created_)
                        Module1.delete(pModel_, 16);
                }
                m_pModel = pCreated_;
                AttachCbs_();
                // This overridable hook runs after the callbacks are attached, and its return
                // value is discarded.
                Initialize_();
            }
        }

        /// <summary>
        /// IndexerName makes the compiled property name ModelPtr. The argument is ignored, and the
        /// getter returns m_pModel even when it is null.
        /// </summary>
        [IndexerName("ModelPtr")]
        public unsafe NativeBsqBlock* this[NativeBsqBlock* p0]
        {
            get
            {
                return m_pModel;
            }
        }

        public virtual int IncreaseRefCount()
        {
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            // Example: with two holders the count is 2. The first decrement leaves 1 and nothing
            // happens; the second reaches 0 and disposes the object. A decrement from 0 gives -1
            // and also disposes, because the test is <= 0.
            if (Interlocked.Decrement(ref m_refCount) <= 0)
                this.Dispose();
        }

        /// <summary>
        /// Turns false once DecreaseRefCount has brought the count to 0, by which point the object
        /// has been disposed.
        /// </summary>
        public bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_refCount > 0;
            }
        }

        protected virtual int Initialize_()
        {
            return 0;
        }

        protected virtual void OnDetach_()
        {
        }

        /// <summary>
        /// Detaches first, then passes m_pCbList by reference to Module1.ilq.
        /// </summary>
        private unsafe void Destruct_()
        {
            Detach();
            Module1.ilq(ref m_pCbList);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                OnDispose_();
            else
                OnFinalize_();
        }

        /// <summary>
        /// SuppressFinalize after the explicit dispose keeps the finalizer from running the
        /// Destruct_ path a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace GuiClr.Search
{
    using Owl;

    public partial class SearchVC : RefCountedModel, ISearchVC
    {
        private VoidHandler m_resultsChanged;
        private BoolHandler m_searching;
        private UuidIntHandler m_error;
        private ExportErrorHandler m_exportError;
        private IGuiManagerBase m_guiManagerBase;
        private ISearchResultFactory m_searchResultFactory;

        /// <summary>
        /// The two dependencies are stored before Initialize, so the overridden steps it calls can
        /// use them. If Initialize throws, initialized stays false and base.Dispose(true) runs the
        /// RefCountedModel teardown before the exception leaves the constructor.
        /// </summary>
        public SearchVC(IGuiManagerBase guiManagerBase, ISearchResultFactory searchResultFactory)
        {
            this.m_guiManagerBase = guiManagerBase;
            this.m_searchResultFactory = searchResultFactory;
            bool initialized = false;
            try
            {
                this.Initialize();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                    base.Dispose(true);
            }
        }

        private void OnDispose_()
        {
            this.Destruct_();
        }

        /// <summary>
        /// SearchVC's own teardown runs first, then a finally passes on to RefCountedModel.Dispose.
        /// The return inside the try still goes through that finally, so the base step runs even
        /// when the derived one throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose_();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.OnFinalize_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// IncreaseRef and DecreaseRef expose the base counting under the ISearchVC names, and
        /// DecreaseRef can dispose this object.
        /// </summary>
        public virtual int IncreaseRef()
        {
            return this.IncreaseRefCount();
        }

        public virtual void DecreaseRef()
        {
            this.DecreaseRefCount();
        }

        /// <summary>
        /// Handlers live in a private delegate field. The Synchronized accessors lock on this
        /// instance so concurrent add and remove calls cannot lose a handler, and Combine and
        /// Remove build a new delegate rather than changing the old one.
        /// </summary>
        public virtual event VoidHandler ResultsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_resultsChanged = (VoidHandler)Delegate.Combine(this.m_resultsChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_resultsChanged = (VoidHandler)Delegate.Remove(this.m_resultsChanged, value);
            }
        }

        /// <summary>
        /// The field is copied to a local before the null test, so a remove on another thread
        /// between the test and the call cannot leave a null to invoke. With no subscribers the
        /// call does nothing.
        /// </summary>
        [SpecialName]
        protected virtual void raise_ResultsChanged()
        {
            VoidHandler voidHandler = this.m_resultsChanged;
            if (voidHandler == null)
                return;
            voidHandler();
        }

        public virtual event BoolHandler Searching
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_searching = (BoolHandler)Delegate.Combine(this.m_searching, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_searching = (BoolHandler)Delegate.Remove(this.m_searching, value);
            }
        }

        /// <summary>
        /// Same snapshot pattern: value0 goes to each subscriber in the order they were added, on
        /// the calling thread.
        /// </summary>
        [SpecialName]
        protected virtual void raise_Searching([MarshalAs(UnmanagedType.U1)] bool value0)
        {
            BoolHandler boolHandler = this.m_searching;
            if (boolHandler == null)
                return;
            boolHandler(value0);
        }

        public virtual event UuidIntHandler Error
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_error = (UuidIntHandler)Delegate.Combine(this.m_error, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_error = (UuidIntHandler)Delegate.Remove(this.m_error, value);
            }
        }

        /// <summary>
        /// Forwards the Uuid and int pair unchanged to every Error subscriber.
        /// </summary>
        [SpecialName]
        protected virtual void raise_Error(EagleClr.Uuid value0, int value1)
        {
            UuidIntHandler uuidIntHandler = this.m_error;
            if (uuidIntHandler == null)
                return;
            uuidIntHandler(value0, value1);
        }

        public virtual event ExportErrorHandler ExportError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_exportError = (ExportErrorHandler)Delegate.Combine(this.m_exportError, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_exportError = (ExportErrorHandler)Delegate.Remove(this.m_exportError, value);
            }
        }

        [SpecialName]
        protected virtual void raise_ExportError(int value0)
        {
            ExportErrorHandler exportErrorHandler = this.m_exportError;
            if (exportErrorHandler == null)
                return;
            exportErrorHandler(value0);
        }

        private void OnFinalize_()
        {
            this.Destruct_();
        }

        /// <summary>
        /// Only forwards the code to raise_ExportError, which delivers it synchronously to
        /// ExportError subscribers.
        /// </summary>
        private void OnExportError_(int error)
        {
            this.raise_ExportError(error);
        }
    }
}

namespace Owl
{
    /// <summary>
    /// Each instance is meant to fire once: the constructor takes a model reference, BeginInvoke
    /// posts Invoke_ to the control's thread, and Destruct_ gives the reference back when
    /// Module1.jxf reports true.
    /// </summary>
    internal abstract class CallbackInvoker : IDisposable
    {
        protected RefCountedModel m_pRefClass;
        /// <summary>
        /// The control that decides which thread runs the callback; nothing here disposes it.
        /// </summary>
        private System.Windows.Forms.Control m_pSynchronzationObject;
        protected abstract void DoInvoke_();

        /// <summary>
        /// If Module1.jwy reports true for the stored class, construction throws and no count is
        /// taken. Otherwise the count is raised. When the result is 1 or less, for example 0 before
        /// the call giving 1, Module1.jxg is also called on the field.
        /// </summary>
        public CallbackInvoker(RefCountedModel pRefClass, System.Windows.Forms.Control pSynchronizationObject)
        {
            this.m_pRefClass = pRefClass;
            this.m_pSynchronzationObject = pSynchronizationObject;
            if (Module1.jwy(ref m_pRefClass))
                throw new Exception("NULL Ref Class");
            else
            {
                if (m_pRefClass.IncreaseRefCount() <= 1)
                    Module1.jxg(ref m_pRefClass);
            }
        }

        /// <summary>
        /// Each path that cannot post disposes the invoker at once, so its model reference is still
        /// released. Those paths are: no control, a true Module1.jwy check, or a control with no
        /// handle and no need to marshal. Control.BeginInvoke needs a window handle, which the
        /// InvokeRequired/IsHandleCreated test screens for.
        /// </summary>
        public void BeginInvoke()
        {
            if (Module1.IsControlNull(ref m_pSynchronzationObject))
            {
                this.Dispose();
            }
            else
            {
                if (Module1.jwy(ref m_pRefClass))
                {
                    this.Dispose();
                }
                else
                {
                    if (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
                    {
                        this.Dispose();
                    }
                    else
                    {
                        // BeginInvoke does not wait. The posted delegate keeps the invoker
                        // reachable until Invoke_ runs and disposes it.
                        m_pSynchronzationObject.BeginInvoke(new System.Windows.Forms.MethodInvoker(Invoke_));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the control's thread, and disposing right after the delegate is what gives back
        /// the model reference.
        /// </summary>
        private void Invoke_()
        {
            DoInvoke_();
            this.Dispose();
        }

        private void OnDispose_()
        {
            Destruct_();
        }

        private void OnFinalize_()
        {
            Destruct_();
        }

        /// <summary>
        /// Balances the constructor's IncreaseRefCount, and that decrement may dispose the model if
        /// it was the last reference.
        /// </summary>
        private void Destruct_()
        {
            if (Module1.jxf(ref m_pRefClass))
                m_pRefClass.DecreaseRefCount();
        }

        /// <summary>
        /// Both branches reach Destruct_, so the reference is given back whether the invoker is
        /// disposed or finalized.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                OnDispose_();
            else
                OnFinalize_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IntCallbackInvoker : CallbackInvoker
    {
        private ErrorHandler m_pDelegate;
        private unsafe int* m_pParam1;

        /// <summary>
        /// The int is copied into a 4-byte block from Module1.@new, so the handler sees the value
        /// at construction time. If *param1 is 5 and the caller changes it to 7 before the callback
        /// runs, the handler still gets 5. A null block leaves m_pParam1 null.
        /// </summary>
        public unsafe IntCallbackInvoker(RefCountedModel pRefClass, ErrorHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, int* param1)
          : base(pRefClass, pSynchronizationObject)
        {
            this.m_pDelegate = pDelegate;
            var pA0_ = (int*)Module1.@new(4);
            if (pA0_ != null)
                *pA0_ = *param1;
            this.m_pParam1 = pA0_;
        }

        private void OnDispose_()
        {
            this.Destruct_();
        }

        private void OnFinalize_()
        {
            this.Destruct_();
        }

        /// <summary>
        /// Passes the stored copy, not the caller's current value.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            this.m_pDelegate(*this.m_pParam1);
        }

        /// <summary>
        /// Derived teardown runs first and CallbackInvoker's in a finally, so the model reference
        /// is released even if the derived step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose_();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.OnFinalize_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    internal sealed partial class UuidErrorCallbackInvoker : CallbackInvoker
    {
        private UuidErrorHandler m_pDelegate;
        private unsafe Eagle.Uuid* m_pParam1;
        private unsafe int* m_pParam2;

        private void OnDispose_()
        {
            this.Destruct_();
        }

        private void OnFinalize_()
        {
            this.Destruct_();
        }

        /// <summary>
        /// Passes the stored Uuid pointer itself but dereferences the int before the call.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            this.m_pDelegate(this.m_pParam1, *this.m_pParam2);
        }

        /// <summary>
        /// Same order as the other invokers: its own Destruct_, then CallbackInvoker's.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose_();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.OnFinalize_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    internal sealed partial class BoolCallbackInvoker : CallbackInvoker
    {
        private BoolHandler m_pDelegate;
        private unsafe bool* m_pParam1;

        /// <summary>
        /// Copies the bool into a 1-byte block from Module1.@new, so a later change to *param1 does
        /// not reach the handler.
        /// </summary>
        public unsafe BoolCallbackInvoker(RefCountedModel pRefClass, BoolHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, bool* param1)
          : base(pRefClass, pSynchronizationObject)
        {
            this.m_pDelegate = pDelegate;
            var pA0_ = (bool*)Module1.@new(1);
            if (pA0_ != null)
                *pA0_ = *param1;
            this.m_pParam1 = pA0_;
        }

        private void OnDispose_()
        {
            this.Destruct_();
        }

        private void OnFinalize_()
        {
            this.Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            this.m_pDelegate(*this.m_pParam1);
        }

        /// <summary>
        /// Own teardown first, then CallbackInvoker's in a finally, which releases the model
        /// reference.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose_();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.OnFinalize_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    /// <summary>
    /// Its delegate takes no argument, so it holds no copied parameter, only the delegate.
    /// </summary>
    internal sealed class VoidCallbackInvoker : CallbackInvoker
    {
        private VoidHandler m_pDelegate;

        public VoidCallbackInvoker(RefCountedModel pRefClass, VoidHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject)
          : base(pRefClass, pSynchronizationObject)
        {
            this.m_pDelegate = pDelegate;
        }

        private void OnDispose_()
        {
            this.Destruct_();
        }

        private void OnFinalize_()
        {
            this.Destruct_();
        }

        protected sealed override void DoInvoke_()
        {
            this.m_pDelegate();
        }

        /// <summary>
        /// Passes the delegate field by reference to Module1.jwz during teardown.
        /// </summary>
        private void Destruct_()
        {
            Module1.jwz(ref this.m_pDelegate);
        }

        /// <summary>
        /// Its own Destruct_ runs before CallbackInvoker's, which releases the model reference.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose_();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.OnFinalize_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}

/// <summary>
/// Holds one 64-bit handle value. Copy and Release take pointers to the struct and forward them to
/// Module1.jum and Module1.jul, without reading m_handle here.
/// </summary>
internal struct GcHandleBwp
{
    private long m_handle;

    /// <summary>
    /// SpecialName flags these statics for compilers and tools. They take raw pointers, so callers
    /// need an unsafe context.
    /// </summary>
    [SpecialName]
    public static unsafe void Copy(GcHandleBwp* target, GcHandleBwp* source)
    {
        Module1.jum(target, source);
    }

    [SpecialName]
    public static unsafe void Release(GcHandleBwp* handle)
    {
        Module1.jul(handle);
    }
}

/// <summary>
/// Same layout as GcHandleBwp, with copy and release sent to Module1.juk and Module1.juj.
/// </summary>
internal struct GcHandleBwq
{
    private long m_handle;

    [SpecialName]
    public static unsafe void Copy(GcHandleBwq* target, GcHandleBwq* source)
    {
        Module1.juk(target, source);
    }

    [SpecialName]
    public static unsafe void Release(GcHandleBwq* handle)
    {
        Module1.juj(handle);
    }
}

/// <summary>
/// Same layout, with copy and release sent to AssignGcHandleBwr and FreeGcHandleBwr.
/// </summary>
internal struct GcHandleBwr
{
    private long m_handle;

    [SpecialName]
    public static unsafe void Copy(GcHandleBwr* target, GcHandleBwr* source)
    {
        Module1.AssignGcHandleBwr(target, source);
    }

    [SpecialName]
    public static unsafe void Release(GcHandleBwr* handle)
    {
        Module1.FreeGcHandleBwr(handle);
    }
}

/// <summary>
/// Same layout, with copy and release sent to AssignGcHandleBws and FreeGcHandleBws.
/// </summary>
internal struct GcHandleBws
{
    private long m_handle;

    [SpecialName]
    public static unsafe void Copy(GcHandleBws* target, GcHandleBws* source)
    {
        Module1.AssignGcHandleBws(target, source);
    }

    [SpecialName]
    public static unsafe void Release(GcHandleBws* handle)
    {
        Module1.FreeGcHandleBws(handle);
    }
}

/// <summary>
/// Same layout, with copy and release sent to AssignGcHandleBwt and FreeGcHandleBwt.
/// </summary>
internal struct GcHandleBwt
{
    private long m_handle;

    [SpecialName]
    public static unsafe void Copy(GcHandleBwt* target, GcHandleBwt* source)
    {
        Module1.AssignGcHandleBwt(target, source);
    }

    [SpecialName]
    public static unsafe void Release(GcHandleBwt* handle)
    {
        Module1.FreeGcHandleBwt(handle);
    }
}
