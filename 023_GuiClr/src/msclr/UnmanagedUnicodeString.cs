/*
 * Copies a managed string into unmanaged global memory as UTF-16 and writes the pointer into the
 * caller's slot. It frees that memory on disposal or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr
{
namespace interop
{

internal class UnmanagedUnicodeString : context_node_base, IDisposable
{
  private IntPtr _ip;

  public unsafe UnmanagedUnicodeString(char** _to_object, string _from_object)
  {
    // StringToHGlobalUni adds a terminating null. The pointer stays valid only until this object
    // is disposed or finalized.
    _ip = Marshal.StringToHGlobalUni(_from_object);
    *_to_object = (char*)_ip.ToPointer();
  }

  ~UnmanagedUnicodeString()
  {
    Dispose(false);
  }

  private void _dispose_my_resource()
  {
    this._finalize_my_resource();
  }

  private void _finalize_my_resource()
  {
     // A null source string gives IntPtr.Zero, so there is nothing to free.
     if (_ip != IntPtr.Zero) {
        Marshal.FreeHGlobal(_ip);
     }
  }

  protected virtual void Dispose(bool disposing)
  {
    if (disposing)
      this._dispose_my_resource();
    else
      this._finalize_my_resource();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}

} // namespace interop
} // namespace msclr
