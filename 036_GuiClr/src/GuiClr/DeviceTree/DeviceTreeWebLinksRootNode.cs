/*
 * Root node for the web-links branch of the device tree; it supplies its own context menu and
 * forwards disposal to the base node.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  public partial class DeviceTreeWebLinksRootNode : DeviceTreeNode
  {
    protected override ContextMenuStrip CreateContextMenu_()
    {
      return new DeviceTreeWebLinksRootNodeContext(this);
    }

    /// <summary>
    /// Both paths only forward to the base, which disposes the node's context menus through
    /// Destruct_.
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
