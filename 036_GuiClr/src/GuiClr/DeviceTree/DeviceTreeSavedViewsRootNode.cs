/*
 * Root node for saved views; it adds no context menu of its own, so the base falls back to a plain
 * DeviceTreeContext, and disposal goes straight to the base.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;


  public partial class DeviceTreeSavedViewsRootNode : DeviceTreeNode
  {
    /// <summary>
    /// Both paths only forward to the base, which disposes the node's menus.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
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
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
