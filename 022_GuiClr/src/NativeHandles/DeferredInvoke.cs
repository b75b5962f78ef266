using System;
using System.Runtime.InteropServices;
using GuiClr;
using GuiClr.Common.ViewControls;
using CmnClient.Input;
using System.Windows.Forms;

namespace NativeHandles
{
    /// <summary>Base class for GuiClr invokers</summary>
    /// <remarks>
    /// <para>Saves several objects by value in order to be available when the invoker is executed asynchronously.</para>
    /// <para>Each type of native callback has its own concrete invoker.</para>
    /// <para>Each invoker is a separate heap-allocated object which is destroyed
    /// when Dispose is called.</para>
    /// <para>Invokers increase the reference count of the NativeViewControl object during their existence and must release that reference when they are destroyed.</para>
    /// </remarks>
    internal unsafe abstract class DeferredInvoke
        : IDisposable
    {
        /// <summary>Increases the ref count of the class pointed to and saves the passed parameters</summary>
        public DeferredInvoke(NativeViewControl pRefClass, System.Windows.Forms.Control pSynchronizationObject)
        {
            // Both values are kept before the null check so the object is fully set up before any
            // throw. A null ref class throws.
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            if (m_pRefClass == null)
            {
                throw new Exception("NULL Ref Class");
            }

            int rc = m_pRefClass.IncreaseRefCount();
            // A count of 1 after incrementing means the count was 0, so the view control is
            // already being torn down. The reference is dropped, and BeginInvoke will then dispose
            // without invoking.
            if (rc <= 1)
            {
                m_pRefClass = null;
            }
        }
        
        /// <summary>Marshals the invocation to the GUI thread and disposes it afterward</summary>
        public void BeginInvoke()
        {
            // Each early exit disposes the invoker, so its reference and buffers are still
            // released when nothing gets marshalled.
            if (m_pSynchronzationObject == null)
            {
                if (this != null)
                {
                    this.Dispose();   // delete manually
                }
                return;
            }
               
            if (m_pRefClass == null)
            {
                if (this != null)
                {
                    this.Dispose();
                }
                return;
            }

            // With no window handle on this thread, BeginInvoke would throw, so the event is
            // dropped instead.
            if (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                if (this != null)
                {
                    this.Dispose();
                }
                return;
            }

            // Ownership passes to the posted call. Invoke_ disposes the invoker after running it
            // on the GUI thread.
            m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
            
        }

        /// <summary>Called by the window thread where it is safe to access controls for native callbacks</summary>
        private void Invoke_()
        {
            // If the handler throws, the Dispose below is skipped and the reference count stays
            // raised.
            DoInvoke_();

            if (this != null)
            {
                this.Dispose();   // delete manually
            }
            return;
        }

        /// <summary>Decreases the ref count</summary>
        private void Destruct_()
        {
            NativeViewControl v = m_pRefClass;
            if (v != null)
            {
                v.DecreaseRefCount();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Releases the reference taken in the constructor. It is null when the constructor
            // found the view control already being torn down.
            if (disposing)
            {
                //Remove from callback count in super class
                NativeViewControl v = m_pRefClass;
                if (v != null)
                {
                    v.DecreaseRefCount();
                }
            }
            else
            {
                Destruct_();
            }
        }
 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Called automatically by BeginInvoke to return in the foreground thread</summary>
        protected abstract void DoInvoke_();

        /// <summary>The callback handler object for the window</summary>
        protected NativeViewControl m_pRefClass;

        /// <summary>The control that can perform invocation</summary>
        private Control m_pSynchronzationObject;
    }

    /// <summary>Invocation of a (float, float) handler</summary>
    internal sealed unsafe partial class FloatFloatInvoke
        : DeferredInvoke
    {
        public FloatFloatInvoke(NativeViewControl pRefClass, GuiClr.FloatFloatHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, float* param1, float* param2)
            :
            base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            // The values are copied into unmanaged memory because the caller's pointers may be
            // gone by the time the GUI thread runs DoInvoke_. A failed allocation throws
            // OutOfMemoryException rather than returning null.
            float* pValue1 = (float*)Marshal.AllocHGlobal(4);
            if (pValue1 != null)
            {
                *pValue1 = *param1;
            }
            m_pParam1 = pValue1;

            float* pValue2 = (float*)Marshal.AllocHGlobal(4);
            if (pValue2 != null)
            {
                *pValue2 = *param2;
            }
            m_pParam2 = pValue2;
        }

        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The derived cleanup runs first and the base releases the view-control
                    // reference in finally, so that reference is released even if the derived
                    // cleanup throws.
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

        /// <summary>Called automatically by BeginInvoke to return in the foreground thread</summary>
        protected sealed override void DoInvoke_()
        {
            // Reads the copies made at construction, never the caller's original pointers.
            m_pDelegate.Invoke(*m_pParam1, *m_pParam2);
        }

        /// <summary />
        private unsafe GuiClr.FloatFloatHandler m_pDelegate;
        private float* m_pParam1;
        private float* m_pParam2;
    }

    /// <summary>Invocation of a float handler</summary>
    internal sealed unsafe partial class FloatInvoke
        : DeferredInvoke
    {
        public FloatInvoke(NativeViewControl pRefClass, GuiClr.FloatHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, float* param1)
            :
            base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            // The same copy as in FloatFloatInvoke: four bytes hold one float for later use on the
            // GUI thread.
            float* pValue1 = (float*)Marshal.AllocHGlobal(4);
            if (pValue1 != null)
            {
                *pValue1 = *param1;
            }
            m_pParam1 = pValue1;
        }

        protected sealed override void Dispose(bool disposing)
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

        /// <summary>Called automatically by BeginInvoke to return in the foreground thread</summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate.Invoke(*m_pParam1);
        }

        /// <summary />
        private unsafe GuiClr.FloatHandler m_pDelegate;
        private float* m_pParam1;
    }

    /// <summary>Invocation of the button event</summary>
    internal sealed unsafe partial class ButtonInvoke
        : DeferredInvoke
    {
        public ButtonInvoke(NativeViewControl pRefClass, GuiClr.Common.ViewControls.ButtonHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, byte* param1, bool* param2)
            :
            base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            // One byte each holds the button index and the flag. The flag is copied as a raw byte,
            // and DoInvoke_ reads any non-zero byte as true.
            byte* pValue1 = (byte*)Marshal.AllocHGlobal(1);
            if (pValue1 != null)
            {
                *pValue1 = *param1;
            }
            m_pParam1 = pValue1;

            bool* pValue2 = (bool*)Marshal.AllocHGlobal(1);
            if (pValue2 != null)
            {
                *(byte*)pValue2 = *(byte*)param2;
            }
            m_pParam2 = pValue2;
        }

        protected sealed override void Dispose(bool disposing)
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

        /// <summary>Called automatically by BeginInvoke to return in the foreground thread</summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate.Invoke(*m_pParam1, *(byte*)m_pParam2 != 0);
        }

        /// <summary />
        private unsafe GuiClr.Common.ViewControls.ButtonHandler m_pDelegate;
        private byte* m_pParam1;
        private bool* m_pParam2;
    }

    /// <summary>Invocation of the action event</summary>
    internal sealed unsafe partial class ActionInvoke
        : DeferredInvoke
    {
        public ActionInvoke(NativeViewControl pRefClass, GuiClr.Common.ViewControls.ActionHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, CmnClient.Input.InputAction_t* param1, CmnClient.Input.InputAction_t* param2)
            :
            base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            // Four bytes per action, copied as an int, assume InputAction_t is four bytes wide.
            CmnClient.Input.InputAction_t* pValue1 = (CmnClient.Input.InputAction_t*)Marshal.AllocHGlobal(4);
            if (pValue1 != null)
            {
                *(int*)pValue1 = *(int*)param1;
            }
            m_pParam1 = pValue1;

            CmnClient.Input.InputAction_t* pValue2 = (CmnClient.Input.InputAction_t*)Marshal.AllocHGlobal(4);
            if (pValue2 != null)
            {
                *(int*)pValue2 = *(int*)param2;
            }
            m_pParam2 = pValue2;
        }

        protected sealed override void Dispose(bool disposing)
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

        /// <summary>Called automatically by BeginInvoke to return in the foreground thread</summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate.Invoke(*m_pParam1, *m_pParam2);
        }

        /// <summary />
        private unsafe GuiClr.Common.ViewControls.ActionHandler m_pDelegate;
        private CmnClient.Input.InputAction_t* m_pParam1;
        private CmnClient.Input.InputAction_t* m_pParam2;
    }

    /// <summary>Invocation of a parameterless handler</summary>
    internal sealed unsafe class VoidInvoke2
        : DeferredInvoke
    {
        public VoidInvoke2(NativeViewControl pRefClass, GuiClr.VoidHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject)
            :
            base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }

        /// <summary />
        private unsafe void Destruct_()
        {
            // Clearing the delegate on dispose means DoInvoke_ must never run after Dispose.
            m_pDelegate = null;
        }

        protected sealed override void Dispose(bool disposing)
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

        /// <summary>Called automatically by BeginInvoke to return in the foreground thread</summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate.Invoke();
        }

        /// <summary />
        private unsafe GuiClr.VoidHandler m_pDelegate;
    }
}
