using System.Windows.Forms;
using Owl;
using GuiClr.Forms;

namespace GuiClr.DeviceTree
{
  /// <summary>
  /// A specialization of DeviceTreeNodeCls for containing WebLink objects
  /// </summary> 
  public class DeviceTreeWebLinkNode :
    DeviceTreeNode
  {
    // Private Members
    private readonly NativeHandleHolder m_pNativeImpl;

    // Public Members

    public unsafe boost.go* WebLink
    {
      get { return m_pNativeImpl.GetRef(); }
      set
      {
        // Hands the new link to the native holder first, so the caption below is read from the
        // object now stored.
        Module1.gng(m_pNativeImpl.GetRef(), value);

        // The node caption follows the link's display string and changes only through this setter.
        Text = Owl.StringOps.StdStringToSystemString(Module1.gnh(Module1.gfz(value)));
      }
    } // end accessor

    // Context Menu handling
    protected override ContextMenuStrip CreateContextMenu_()
    {
      // A fresh menu is built per request; the menu keeps this node so its handlers can reach the
      // link.
      return new DeviceTreeWebLinkNodeContext(this);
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
            // Base cleanup runs first; the nested finally still frees the native holder if it
            // throws.
            base.Dispose(true);
          }
          finally
          {
            // Freed only on explicit dispose; the finalizer path leaves the holder to its own
            // finalizer.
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
    } // end member

  } // end class
} // end namespace
