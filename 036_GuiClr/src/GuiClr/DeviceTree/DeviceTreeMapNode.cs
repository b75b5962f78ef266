/*
 * A device-tree node holding a native Map through a handle. Assigning a map passes it to MapAssign
 * along with the held object, then retitles the node from the name in the assigned map's
 * definition.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using boost;
  using Eagle;
  using Owl;

  public partial class DeviceTreeMapNode : DeviceTreeNode
  {
    private readonly DeviceTreeMapNodeHandle m_pNativeImpl;

    protected override ContextMenuStrip CreateContextMenu_()
    {
      return new DeviceTreeMapNodeContext(this);
    }

    public unsafe Map* MapPtr
    {
      get
      {
        // Reading returns the held map itself, so changes made through this pointer do not update
        // Text.
        return m_pNativeImpl.GetRef();
      }

      set
      {
        Module1.MapAssign(m_pNativeImpl.GetRef(), value);
        // The title is read from value, not from the held map, and the name string is converted to
        // a managed string for Text.
        Text = StringOps.StdStringToSystemString(Module1.MapName(Module1.mapDefinition(value)));
      }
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
            // This sits in a finally, so the native map is freed even if base.Dispose(true)
            // throws.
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
  }
}
