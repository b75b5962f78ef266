/*
 * Context menu for the web links root node. One entry opens the form for a new web link, followed
 * by a separator and the base expand and collapse pair.
 */
using System;
using System.Windows.Forms;
using GuiClr.Forms;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeWebLinksRootNodeContext :
    DeviceTreeContext
  {
    private ToolStripMenuItem m_newItem;

    public DeviceTreeWebLinksRootNodeContext(DeviceTreeNode pNode)
      : base(pNode)
    {
    }

    protected override void AddItems_()
    {
      Items.Add(m_newItem);
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
    private void OnNewWebLinkClick_(System.Object sender, EventArgs e)
    {
      // ShowDialog makes the form modal, so the click handler blocks until the user closes it.
      new EditWebLinkForm().ShowDialog();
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
