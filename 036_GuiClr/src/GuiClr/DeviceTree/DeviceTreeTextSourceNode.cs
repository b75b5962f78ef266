/*
 * Tree node for a text source, backed by a native object that NativeTextSourceHolder owns.
 * UpdateDisplay_ refreshes the node's label from the native side. The node offers no context menu,
 * and disposal frees the native holder after the base node.
 */
using System;
using System.Windows.Forms;
using Owl;
using GuiClr.Forms;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeTextSourceNode :
    DeviceTreeNode
  {
    private ContextMenuStrip m_pContextMenuStrip;

    private readonly NativeTextSourceHolder m_pNativeImpl;

    private void Cleanup_()
    {
      ((IDisposable)this).Dispose();
    }

    // Call this if data changes
    protected override unsafe void UpdateDisplay_()
    {
      // Text is left unchanged when Module1.gji returns true. Otherwise the std::string from the
      // native calls is converted with StdStringToSystemString.
      if (Module1.gji((boost.TextSourceHandle*)NativeImpl) == false)
      {
        Text = Owl.StringOps.StdStringToSystemString(Module1.gnf(Module1.frs((boost.TextSourceHandle*)NativeImpl)));
      }
    }

    protected override ContextMenuStrip CreateContextMenu_()
    {
      // We DO NOT wish to create a Context Menu
      return null;
    }

    unsafe private DeviceTreeTextSourceNodeNativeImpl* NativeImpl
    {
      get { return m_pNativeImpl.GetRef(); }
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
          // The nested finally frees the native holder even if base disposal throws.
          try
          {
            base.Dispose(true);
          }
          finally
          {
            m_pNativeImpl.Dispose();
          }
        }
      }
      else
      {
        try
        {
          Cleanup_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    } // end member
  } // end class
} // end namespace
