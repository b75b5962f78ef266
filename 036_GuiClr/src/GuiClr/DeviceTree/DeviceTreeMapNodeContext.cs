/*
 * Context menu for a map node, with View, Edit and Delete entries grouped by separators above the
 * base expand and collapse pair. Choosing View adds the node's client objects to the focused view
 * panel, or to a new panel when none has focus.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeMapNodeContext :
    DeviceTreeContext
  {
    private DeviceTreeMapNode m_pNode;
    private ToolStripMenuItem m_pViewCI;
    private ToolStripMenuItem m_pEditCI;
    private ToolStripMenuItem m_pDeleteCI;

    public DeviceTreeMapNodeContext(DeviceTreeMapNode pDeviceNode)
      : base(pDeviceNode)
    {
      // Set after the base constructor has already called AddItems_, so only the click handler may
      // read it.
      m_pNode = pDeviceNode;
    }

    protected override void AddItems_()
    {
      Items.Add(m_pViewCI);
      Items.Add(new ToolStripSeparator());
      Items.Add(m_pEditCI);
      Items.Add(m_pDeleteCI);
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
    private void OnViewClick_(System.Object sender, EventArgs e)
    {
      ViewWindow pViewWindow = GuiManager.Instance.MainViewWindow;
      ViewPanel pViewPanel = pViewWindow.FocusedViewPanel;
      if (pViewPanel == null)
      {
        pViewPanel = pViewWindow.CreateNewViewPanel();
        // If CreateNewViewPanel returns null, the click ends with nothing added.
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
