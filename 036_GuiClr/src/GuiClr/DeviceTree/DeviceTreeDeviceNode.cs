/*
 * A device-tree node for a device: it starts with an invalid device type, owns a native device
 * object through a handle, and redraws itself when the logical-ID flag changes. On disposal the
 * base node's menus go first, then the native handle is released, even if the base throws.
 */
namespace GuiClr.DeviceTree
{
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using App;
  using boost;
  using Eagle;
  using Owl;

  public partial class DeviceTreeDeviceNode : DeviceTreeNode
  {
    private ClientObjectDeviceType_t m_deviceType;
    private bool m_bShowStatusDecorations;
    private bool m_bShowStandbyDecorations;
    private bool m_bShowLogicalIDs;
    private readonly DeviceTreeDeviceNodeHandle m_pNativeImpl;

    public DeviceTreeDeviceNode()
    {

      ClientObjectDeviceType_t clientObjectDeviceType;
      // Category, type and version all start as their invalid constants, so a node not yet bound
      // to a device is marked invalid on every part.
      clientObjectDeviceType.deviceCategory = DeviceCategory.Invalid; 
      clientObjectDeviceType.deviceType = EagleConstants.DEVICE_INVALID; 
      clientObjectDeviceType.deviceVersion = EagleConstants.DEVICE_VERSION_INVALID;
      m_deviceType = clientObjectDeviceType;
    }

    public bool ShowLogicalIDs
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_bShowLogicalIDs;
      }

      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // Assigning the value already held does nothing. Only a real change calls UpdateDisplay_,
        // which in the base refreshes the icon.
        if (m_bShowLogicalIDs != value)
        {
          m_bShowLogicalIDs = value;
          UpdateDisplay_();
        }
      }
    }
    
    protected override ContextMenuStrip CreateContextMenu_()
    {
      return new DeviceTreeDeviceNodeContext(this);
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
          try
          {
            base.Dispose(true);
          }
          finally
          {
            // This sits in a finally, so the native device object is freed even if
            // base.Dispose(true) throws.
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

    private unsafe DeviceTreeDeviceNodeNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }
  }
}
