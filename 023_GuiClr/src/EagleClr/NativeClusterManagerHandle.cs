/*
 * Holds unmanaged pointers to a native cluster manager and a deleter, releases them through Clear
 * from either Dispose path, and lets callers read the raw cluster manager pointer through Get.
 */
using System;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using EagleCs;
using GuiClr.App;
using NetClr;
namespace EagleClr
{
  internal partial class NativeClusterManagerHandle : IDisposable
  {
    private unsafe ClusterManagerNativeImpl* pNative;

    private unsafe IAutoNativePtrDeleter* m_pDeleter;
    void _Destruct()
    {
      Clear();
    }

    /// <summary>
    /// The disposing and non-disposing paths both end in the same _Destruct call, so cleanup is the
    /// same whichever way disposal starts.
    /// </summary>
    [HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (!disposing)
      {
        _Destruct();
        return;
      }
      _Destruct();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    public unsafe ClusterManagerNativeImpl* Get()
    {
      return pNative;
    }



  }
}
