using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;
using Eagle;


namespace NativeHandles
{
    /// <summary>Owns a native unique id.</summary>
    internal partial class UuidHolder : IDisposable
    {
    #region Member variables
    unsafe Uuid* pNative;
    unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }
    #endregion // Member variables

    #region Member functions
        /// <summary>
        /// Returns the owned id without copying it. The pointer is valid only until Dispose.
        /// </summary>
        unsafe public Uuid* GetRef()
        {
            return pNative;
        }
    #endregion // Member functions

    #region IDisposable
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // Clear releases the native id whether or not disposing is true.
        Clear();
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion // IDisposable
  }
}
