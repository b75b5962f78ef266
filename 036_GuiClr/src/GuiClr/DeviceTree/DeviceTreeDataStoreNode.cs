/*
 * A device-tree node that owns a native data-store object through a handle, exposes it as a raw
 * pointer, and frees it after the base node's menus on disposal.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using Owl;


  public partial class DeviceTreeDataStoreNode : DeviceTreeNode
  {
    private readonly DeviceTreeDataStoreNodeHandle m_pNativeImpl;

    private void Destruct_()
    {
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          { 
            // This sits in a finally, so the native object is released even if base.Dispose(true)
            // throws. The false path never touches the handle.
            m_pNativeImpl.Dispose();
          }
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    private unsafe DeviceTreeDataStoreNodeNativeImpl* NativeImpl
    {
      get
      {
        // Returns the pointer the handle holds; after the handle is disposed it must not be used.
        return m_pNativeImpl.GetRef();
      }
    }
  }
}
