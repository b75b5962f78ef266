/*
 * Base for view controls backed by a native view model. Initialize allocates raw memory, lets the
 * subclass construct the model in it through CreateModel_, and stores the result. It then calls
 * AttachCbs_ and the Initialize_ hook. Reference counting disposes the object once the count falls
 * to zero or below.
 */
using System;
using System.Threading;

namespace NativeHandles
{
   internal abstract partial class ModelViewControlBase2 : IViewControlBase, IDisposable
   {
      #region Member Variable Declarations

      protected unsafe boost.ViewModel* m_pModel;
      unsafe std.CallbackList* m_pCbList;
      int m_refCount;

      #endregion Member Variable Declarations

      #region Abstract member functions

      protected abstract unsafe boost.ViewModel* CreateModel_(boost.ViewModel* pMemory);

      protected abstract void AttachCbs_();

      #endregion Abstract member functions

      #region Reference counting

      public virtual int IncreaseRefCount()
      {
         return Interlocked.Increment(ref m_refCount);
      }

      /// <summary>
      /// Dispose runs whenever the decremented count is zero or negative, so an extra release after
      /// reaching zero disposes again.
      /// </summary>
      public virtual void DecreaseRefCount()
      {
         if(Interlocked.Decrement(ref m_refCount) <= 0)
         {
            Dispose();
         }
      }

      #endregion Reference counting

      #region Protected member functions

      protected virtual int Initialize_()
      {
         return 0;
      }

      protected virtual void OnDetach_()
      {
      }

      #endregion Protected member functions

      #region Public member functions

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// If CreateModel_ throws, bCreated stays false and the finally block frees the memory before
      /// the exception propagates. If allocation returned null, CreateModel_ is skipped and
      /// m_pModel becomes null. The return value of Initialize_ is ignored.
      /// </summary>
      public unsafe void Initialize()
      {
         boost.ViewModel* pMemory = (boost.ViewModel*)Module1.@new(8ul);
         boost.ViewModel* pModel = null;
         bool bCreated = false;

         try
         {
            if(pMemory != null)
            {
               pModel = CreateModel_(pMemory);
            }
            bCreated = true;
         }
         finally
         {
            // Release the memory if the model could not be created.
            if(!bCreated)
            {
               Module1.delete(pMemory);
            }
         }

         m_pModel = pModel;
         AttachCbs_();
         Initialize_();
      }

      #endregion Public member functions
   }
}
