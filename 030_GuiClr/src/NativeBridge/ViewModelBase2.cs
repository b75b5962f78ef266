/*
 * Ties managed objects to the lifetimes of native ones. ViewModelBase2 builds its native model in
 * Initialize, keeps an atomic reference count, and disposes itself when that count falls to zero.
 * ClientSystemVcHolder takes a reference on a ClientSystemVC and gives it back on Clear, Dispose,
 * finalization or reassignment. Each NativePtrWrapper class and ClientSystemVcNativeWrapper owns
 * one native object, frees it with Module1.@delete in Clear, and reaches Clear from Dispose or its
 * finalizer; each NativeItemTemplate class disposes one such wrapper.
 */
using System;
using Owl;
using System.Threading;
using System.Windows.Forms;
using GuiClr.Client;



namespace NativeBridge
{
    internal abstract unsafe partial class ViewModelBase2 : IViewControlBase, IDisposable
    {
        /// <summary>
        /// Set by Initialize from the result of CreateModel_ and freed by Dispose; it is null
        /// before Initialize and after disposal.
        /// </summary>
        protected boost.ViewModel* m_pModel;
        private std.CallbackList* m_pCbList;
        /// <summary>
        /// Starts at zero and changes only through Interlocked, so increments and decrements made
        /// on different threads are not lost.
        /// </summary>
        private int m_refCount = 0;

        /// <summary>
        /// The ModelPtr indexer ignores its argument and returns the current model pointer, which
        /// may be null.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ModelPtr")]
        public boost.ViewModel* this[boost.ViewModel* p0]
        {
            get
            {
                return m_pModel;
            }
        }

        /// <summary>
        /// Order matters here: the model pointer is stored before AttachCbs_ runs, so subclasses
        /// can reach it while attaching callbacks, and Initialize_ runs last with its return value
        /// discarded.
        /// </summary>
        public void Initialize()
        {
            // Requests storage the size of one pointer and hands it to CreateModel_ to build the
            // model in.
            boost.ViewModel* buffer = (boost.ViewModel*)Module1.@new((ulong)sizeof(void*));
            boost.ViewModel* model;
            var created = false;

            try
            {
                if (buffer != null)
                {
                    model = this.CreateModel_(buffer);
                    created = true;
                }
                else
                {
                    // When allocation returns null, no model is built and m_pModel becomes null,
                    // but AttachCbs_ and Initialize_ still run.
                    model = null;
                    created = true;
                }
            }
            finally
            {
                // created stays false only when CreateModel_ throws. The buffer is then freed
                // here, the exception carries on, and m_pModel is left unchanged.
                if (created == false)
                {
                    Module1.delete((void*)buffer);
                }
            }

            m_pModel = model;
            this.AttachCbs_();
            this.Initialize_();
        }

        protected abstract boost.ViewModel* CreateModel_(boost.ViewModel* p0);

        protected abstract void AttachCbs_();

        public virtual int IncreaseRefCount()
        {
            // Returns the count after the increment, so the first caller sees 1.
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            // Disposes when the count reaches zero or lower, for example when it goes from 1 to 0.
            // A later decrement to −1 disposes again, which only reruns OnDetach_ because the
            // model pointer is already null.
            if (Interlocked.Decrement(ref m_refCount) <= 0) 
            {
                this.Dispose();
            }
        }

        protected virtual int Initialize_()
        {
            return (int)(0);
        }

        protected virtual void OnDetach_()
        {
            return;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both paths detach the callbacks and free the model storage that Initialize allocated.
        /// </summary>
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // OnDetach_ runs before the delete, so callbacks are detached while the model still
            // exists; nulling the pointer afterwards keeps a second Dispose from freeing it twice.
            OnDetach_();
            if (m_pModel != null)
            {
                Module1.delete(m_pModel);
                m_pModel = null;
            }
        }
    }

    /// <summary>
    /// Holds one counted reference on a ClientSystemVC. m_pVC and m_pIVC refer to the same object,
    /// and the interface field is the one used to give the reference back.
    /// </summary>
    internal unsafe class ClientSystemVcHolder : IDisposable
    {
        private GuiClr.Client.ViewControls.ClientSystemVC m_pVC;
        private IViewControlBase m_pIVC;

        public ClientSystemVcHolder(GuiClr.Client.ViewControls.ClientSystemVC pVC)
        {
            // A null view control leaves the holder empty, with no reference taken.
            if (pVC is object)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }

        public ClientSystemVcHolder()
        {
        }

        /// <summary>
        /// Gives back the reference if Dispose was never called.
        /// </summary>
        ~ClientSystemVcHolder()
        {
            this.Clear();
        }

        public void Clear()
        {
            // Releases only when both fields are set, then clears them, so repeated calls release
            // the reference just once.
            if (m_pVC is object)
            {
                IViewControlBase viewControl = m_pIVC;
                if (viewControl is object)
                {
                    viewControl.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }

        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the held control without taking a reference; it stays usable only while this
        /// holder keeps its own.
        /// </summary>
        public GuiClr.Client.ViewControls.ClientSystemVC op_MemberSelection()
        {
            return m_pVC;
        }

        /// <summary>
        /// Takes the new reference before giving back the old one, so assigning a holder to itself
        /// at count 1 goes 1 → 2 → 1 instead of reaching zero and disposing the control. other must
        /// not be null, because its field is read directly; the method returns this.
        /// </summary>
        public ClientSystemVcHolder op_Assign(ClientSystemVcHolder other)
        {
            GuiClr.Client.ViewControls.ClientSystemVC newVC;
            IViewControlBase oldIVC = m_pIVC;
            newVC = other.m_pVC;
            if (newVC is object)
            {
                m_pVC = newVC;
                m_pIVC = newVC;
                ((IViewControlBase)newVC).IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }

            if (oldIVC is object)
            {
                oldIVC.DecreaseRefCount();
            }

            return this;
        }

        /// <summary>
        /// Same result as op_MemberSelection, with no reference taken.
        /// </summary>
        public GuiClr.Client.ViewControls.ClientSystemVC Get()
        {
            return m_pVC;
        }
    }

    internal unsafe partial class NativePtrWrapperA : IDisposable
    {
        /// <summary>
        /// Owned native object; m_pDeleter is only reset together with it in Clear.
        /// </summary>
        private std.NativeObjectA* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        /// <summary>
        /// Frees the native object if Dispose was never called.
        /// </summary>
        ~NativePtrWrapperA()
        {
            this.Clear();
        }

        /// <summary>
        /// Both accessors return the raw pointer without passing ownership; the pointer is no
        /// longer valid once Clear has run.
        /// </summary>
        public std.NativeObjectA* op_MemberSelection()
        {
            return pNative;
        }

        public std.NativeObjectA* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Both branches do the same work, since Clear touches only native memory and no other
        /// managed object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace GuiClr.ControlTemplates
{
    internal unsafe class NativeItemTemplateA : IDisposable
    {
        /// <summary>
        /// May be null; Dispose uses ?. to skip it in that case.
        /// </summary>
        private readonly NativeBridge.NativePtrWrapperA m_delegates = default;

        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposes the wrapper only on the explicit path; when that does not happen, the
            // wrapper's own finalizer frees its native object.
            if (disposing)
            {
                ((IDisposable)this.m_delegates)?.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace NativeBridge
{
    internal unsafe partial class NativePtrWrapperB : IDisposable
    {
        /// <summary>
        /// Follows the same ownership rules as NativePtrWrapperA: freed in Clear, with the pointer
        /// nulled so that a second free does not occur.
        /// </summary>
        private std.NativeObjectB* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        ~NativePtrWrapperB()
        {
            this.Clear();
        }

        /// <summary>
        /// Borrowed pointer that is invalid after Clear.
        /// </summary>
        public std.NativeObjectB* op_MemberSelection()
        {
            return pNative;
        }

        public std.NativeObjectB* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace GuiClr.ControlTemplates
{
    internal unsafe class NativeItemTemplateB : IDisposable
    {
        private readonly NativeBridge.NativePtrWrapperB m_delegates = default;

        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only explicit disposal reaches the wrapper; the null check covers a template that
            // holds none.
            if (disposing)
            {
                ((IDisposable)this.m_delegates)?.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace NativeBridge
{
    internal unsafe partial class NativePtrWrapperC : IDisposable
    {
        /// <summary>
        /// Owned native object; freed and nulled together with m_pDeleter in Clear.
        /// </summary>
        private std.NativeObjectC* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        ~NativePtrWrapperC()
        {
            this.Clear();
        }

        /// <summary>
        /// Returns the pointer without ownership; it is invalid after Clear.
        /// </summary>
        public std.NativeObjectC* op_MemberSelection()
        {
            return pNative;
        }

        public std.NativeObjectC* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace GuiClr.ControlTemplates
{
    internal unsafe class NativeItemTemplateC : IDisposable
    {
        private readonly NativeBridge.NativePtrWrapperC m_delegates = default;

        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposes the held wrapper, if any, only when called through Dispose().
            if (disposing)
            {
                ((IDisposable)this.m_delegates)?.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace NativeBridge
{
    internal unsafe partial class NativePtrWrapperD : IDisposable
    {
        /// <summary>
        /// Owned native object; freed in Clear, which runs from Dispose or the finalizer.
        /// </summary>
        private std.NativeObjectD* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        ~NativePtrWrapperD()
        {
            this.Clear();
        }

        /// <summary>
        /// Borrowed pointer; do not free it, and do not use it after Clear.
        /// </summary>
        public std.NativeObjectD* op_MemberSelection()
        {
            return pNative;
        }

        public std.NativeObjectD* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace GuiClr.ControlTemplates
{
    internal unsafe class NativeItemTemplateD : IDisposable
    {
        private readonly NativeBridge.NativePtrWrapperD m_delegates = default;

        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Explicit disposal only; the finalizer path leaves the wrapper to its own finalizer.
            if (disposing)
            {
                ((IDisposable)this.m_delegates)?.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace NativeBridge
{
    internal unsafe partial class ClientSystemVcNativeWrapper : IDisposable
    {
        /// <summary>
        /// Owned native implementation object, freed through Module1.@delete in Clear.
        /// </summary>
        private GuiClr.Client.ViewControls.ClientSystemVCNativeImpl* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        ~ClientSystemVcNativeWrapper()
        {
            this.Clear();
        }

        /// <summary>
        /// Returns the native object without passing ownership; the wrapper still frees it in
        /// Clear.
        /// </summary>
        public GuiClr.Client.ViewControls.ClientSystemVCNativeImpl* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Both branches call Clear, so explicit disposal and finalization free the native object
        /// the same way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
