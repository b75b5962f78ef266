/*
 * Context menu for the saved views node. AddItems_ adds nothing beyond the base expand and
 * collapse pair. The Opening handler hooked in the constructor and UpdateItems_ both have empty
 * bodies, so the menu is the same on every opening.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeSavedViewsNodeContext :
    DeviceTreeContext
  {
    private DeviceTreeSavedViewsNode m_pNode;
    private ToolStripMenuItem m_pAddToNewViewCI;
    private ToolStripMenuItem m_pRenameCI;
    private ToolStripMenuItem m_pDeleteCI;

    public DeviceTreeSavedViewsNodeContext(DeviceTreeSavedViewsNode pDeviceNode)
      : base(pDeviceNode)
    {
      m_pNode = pDeviceNode;

      // If hooking Opening throws, the finally block disposes the strip through the base chain
      // before the exception leaves.
      bool bLocalRelease = false;
      try
      {
        Opening += new CancelEventHandler(OnOpening_);

        bLocalRelease = true;
      }
      finally
      {
        if (bLocalRelease == false)
        {
          base.Dispose(true);
        }
      }
    }

    protected override void AddItems_()
    {
      base.AddItems_();
    }

    protected void UpdateItems_()
    {
    }

    #region Event Handlers
    private void OnOpening_(System.Object sender, CancelEventArgs e)
    {
    }
    #endregion event handlers

    #region Dispose pattern
    protected override void Dispose(bool disposing)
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
    } // end member
    #endregion  Dispose pattern
  } // end class
} // end namespace
