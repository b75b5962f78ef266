/*
 * Owns one native ConnectionFormNativeImpl pointer together with its deleter. GetRef hands out the
 * raw pointer, and Clear frees both.
 */
using System;
using GuiClr.Client.ConnectionMgmt;

namespace NativeHandles
{
   internal partial class NativeImplHandle2 : IDisposable
   {
      #region Member Variable Declarations

      unsafe ConnectionFormNativeImpl* pNative;
      unsafe IAutoNativePtrDeleter* m_pDeleter;

      /// <summary>
      /// Frees the held native object and its deleter once; later calls find nothing to free.
      /// </summary>
      private unsafe void Clear()
      {
          Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
      }

      #endregion Member Variable Declarations

      #region Destructor(s)

      ~NativeImplHandle2()
      {
         Dispose(false);
      }

      #endregion

      #region Public member functions

      public unsafe ConnectionFormNativeImpl* GetRef()
      {
         return pNative;
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      #endregion Public member functions

      #region Protected member functions

      /// <summary>
      /// Ignores the flag: explicit Dispose and the finalizer both free the native object, because
      /// it lives in unmanaged memory.
      /// </summary>
      protected virtual void Dispose(bool b)
      {
         Clear();
      }

      #endregion Protected member functions
   }
}
