/*
 * Posts a one-shot piece of work to a control's UI thread on behalf of a `ModelBase`. The
 * constructor takes a reference on the model, and `BeginInvoke` queues `Invoke_`, which runs
 * `DoInvoke_` and then disposes, which releases the reference. When there is no control, no kept
 * model, or no window handle, the dispatcher disposes at once and the work never runs.
 */
using std;
using Eagle;
using System;
using Exception = System.Exception;

namespace NativeHandles
{
  internal abstract class UiDispatchBase : IDisposable
  {
    protected ModelBase m_pRefClass;
    private System.Windows.Forms.Control m_pSynchronzationObject;

    protected abstract void DoInvoke_();

    public UiDispatchBase(ModelBase pRefClass, System.Windows.Forms.Control pSynchronizationObject)
    {
      m_pRefClass = pRefClass;
      m_pSynchronzationObject = pSynchronizationObject;
      ModelBase pRef = m_pRefClass;
      if (pRef == null) {
        throw new Exception("NULL Ref Class");
      }
      // A count of 1 after incrementing means no one else held the model, so the dispatcher keeps
      // no pointer; `BeginInvoke` will then only dispose, and disposal will decrement nothing.
      if (pRef.IncreaseRefCount() <= 1) {
        m_pRefClass = null;
      }
    }

    public void BeginInvoke()
    {
      var pSync = m_pSynchronzationObject;
      if (pSync == null) {
        if (this != null) {
          Dispose();
        }
      }
      else if (m_pRefClass == null) {
        if (this != null) {
          Dispose();
        }
      }
      else if (!pSync.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated) {
        if (this != null) {
          Dispose();
        }
      }
      else {
        m_pSynchronzationObject.BeginInvoke((System.Windows.Forms.MethodInvoker)Invoke_);
      }
    }

    private void Invoke_()
    {
      DoInvoke_();
      if (this != null) {
        Dispose();
      }
    }

    ~UiDispatchBase()
    {
      Dispose(false);
    }
    protected virtual void Dispose(bool disposing)
    {
      // Both paths give back the constructor's reference; `Dispose()` suppresses finalization, so
      // the count is decremented once.
      if (disposing) {
        var pRef = m_pRefClass;
        if (pRef != null) {
          pRef.DecreaseRefCount();
        }
      }
      else {
        var pRef = m_pRefClass;
        if (pRef != null) {
          pRef.DecreaseRefCount();
        }
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
