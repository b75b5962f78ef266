using System.Windows.Forms;
using Owl;
using GuiClr.Forms;

namespace GuiClr.DeviceTree
{
  /// <summary>
  /// A specialization of DeviceTreeNodeCls for containing site groups
  /// </summary> 
  public class DeviceTreeSiteGroupNode :
    DeviceTreeNode
  {
    // Private Members   
    // Member Vars
    protected readonly NativeSiteGroupHolder m_pSiteGroup;

    // Context Menu handling
    protected override ContextMenuStrip CreateContextMenu_()
    {
      // The menu gets this node so its actions act on this site group.
      return new DeviceTreeSiteGroupNodeContext(this);
    }

    // Dispose pattern
    protected override void Dispose(bool disposing)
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
            // Base first, then the holder; the finally keeps the site group from leaking if base
            // throws.
            base.Dispose(true);
          }
          finally
          {
            m_pSiteGroup.Dispose();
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
    } // end member

  } // end class
} // end namespace
