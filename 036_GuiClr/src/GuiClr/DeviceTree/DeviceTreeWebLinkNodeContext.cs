/*
 * Context menu for a web link node, with an add entry, edit and remove entries, and the base
 * expand and collapse pair, split into groups by separators. The add handler puts the node's
 * client objects into the focused view panel, or into a newly created panel when none has focus.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeWebLinkNodeContext :
    DeviceTreeContext
  {
    private ToolStripMenuItem m_editItem;
    private ToolStripMenuItem m_removeItem;
    private ToolStripMenuItem m_addItem;
    private DeviceTreeWebLinkNode m_pNode;

    public DeviceTreeWebLinkNodeContext(DeviceTreeWebLinkNode pNode)
      : base(pNode)
    {
      // Assigned after the base constructor has already called AddItems_, so AddItems_ must not
      // use it.
      m_pNode = pNode;
    }

    protected override void AddItems_()
    {
      Items.Add(m_addItem);
      Items.Add(new ToolStripSeparator());
      Items.Add(m_editItem);
      Items.Add(m_removeItem);
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
    private void OnAddWebLinkToViewClick_(System.Object sender, EventArgs e)
    {
      ViewWindow pViewWindow = GuiManager.Instance.MainViewWindow;
      ViewPanel pViewPanel = pViewWindow.FocusedViewPanel;
      if (pViewPanel == null)
      {
        pViewPanel = pViewWindow.CreateNewViewPanel();
        // If no panel can be created, the click returns without adding anything.
        if (pViewPanel == null)
        {
          return;
        }
      }

      AddPanelOptions pOptions = new AddPanelOptions();
      pOptions.AddDuplicates = false;
      pViewPanel.AddChildren(m_pNode.ClientRefObjectList, pOptions);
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
