/*
 * A device-tree node for the client: its context menu is a DeviceTreeClientNodeContext, and each
 * read of ClientRefObject builds a new ClientObjectClient.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using App;

  public partial class DeviceTreeClientNode : DeviceTreeNode
  {
    public DeviceTreeClientNode()
    {
      // dispose stays true until InitializeComponents_ returns. If it throws, the finally releases
      // the base node's menus through base.Dispose(true) before the exception leaves the
      // constructor.
      bool dispose = true;
      try
      {
        InitializeComponents_();
        dispose = false;
      }
      finally
      {
        if (dispose)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Each read creates a separate ClientObjectClient, so ClientRefObjectList gets a new object
    /// for this node every time it walks the tree.
    /// </summary>
    public override ClientRefObject ClientRefObject
    {
      get
      {
        return new ClientObjectClient();
      }
    }

    protected override ContextMenuStrip CreateContextMenu_()
    {
      return new DeviceTreeClientNodeContext(this);
    }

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
