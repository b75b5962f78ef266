using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;
using GuiClr.Alarms;


namespace NativeHandles
{
    /// <summary>Owns the native implementation of the alarm panel.</summary>
    internal partial class AlarmPanelNativeHandle : IDisposable
    {
    #region Member variables
    unsafe AlarmPanelNativeImpl* pNative;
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
        /// Returns the raw native pointer without transferring ownership. The pointer must not be
        /// used after Dispose.
        /// </summary>
        unsafe public AlarmPanelNativeImpl* GetRef()
        {
            return pNative;
        }
    #endregion // Member functions

    #region IDisposable
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // Clear releases the native object on both the dispose path and the finaliser path.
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
