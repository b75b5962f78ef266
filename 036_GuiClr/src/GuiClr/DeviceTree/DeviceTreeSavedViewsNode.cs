/*
 * A device-tree node for a saved view. It owns a native settings tab through a handle and titles
 * itself from the tab's table name, adding the logical ID in parentheses when that ID is positive.
 * Passing in a new tab or changing the ID rebuilds the title through Update_.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using boost;
  using Owl;

  public partial class DeviceTreeSavedViewsNode : DeviceTreeNode
  {
    private int m_logicalId;
    private readonly DeviceTreeSavedViewsNodeHandle m_pNativeImpl;

    public unsafe SsettingsTab* ViewTabPtr
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
      set
      {
        Module1.ssettingsTabCpy(m_pNativeImpl.GetRef(), value);
        // Update_ runs after the held tab is updated, so the title reflects the new table name.
        Update_(); 
      }
    }

    public int LogicalId
    {
      get
      {
        return m_logicalId;
      }

      set
      {
        // Assigning the ID already held does nothing and leaves Text as it is.
        if (m_logicalId != value)
        {
          m_logicalId = value;
          Update_();
        }
      }
    }
    
    protected override ContextMenuStrip CreateContextMenu_()
    {
      return new DeviceTreeSavedViewsNodeContext(this);
    }

    private unsafe void Update_()
    {
      int logicalId = m_logicalId;
      // Zero and negative IDs count as no ID. With table name Main, ID 0 gives Main and ID 7 gives
      // Main (7).
      if (logicalId <= 0)
      {
        Text = StringOps.StdStringToSystemString(Module1.tabTableName(Module1.ssettingsTabBase(m_pNativeImpl.GetRef())));
      }
      else
      {
        int id = logicalId;
        Text =
          StringOps.StdStringToSystemString(Module1.tabTableName(Module1.ssettingsTabBase(m_pNativeImpl.GetRef()))) +
          " (" + id.ToString() + ")";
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
            // This sits in a finally, so the native tab is freed even if base.Dispose(true)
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
