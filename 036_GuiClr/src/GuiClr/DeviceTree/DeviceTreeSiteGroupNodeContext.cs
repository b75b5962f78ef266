/*
 * Context menu for a site group node, with Stream All Devices and Edit Sites entries above the
 * base expand and collapse pair. Stream All Devices adds the group's client objects to the focused
 * view panel, creating a panel when none has focus. Edit Sites hands off to the GUI manager.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeSiteGroupNodeContext :
    DeviceTreeContext
  {
    private DeviceTreeSiteGroupNode m_pParentNode;
    private ToolStripMenuItem m_streamAllDeviceCI;
    private ToolStripMenuItem m_editStireCI;

    public DeviceTreeSiteGroupNodeContext(DeviceTreeSiteGroupNode pParentNode)
      : base(pParentNode)
    {
      // Set after the base constructor has run AddItems_, so only the click handlers read it.
      m_pParentNode = pParentNode;
    }

    private void Cleanup_()
    {
      ((IDisposable)this).Dispose();
    }

    protected override void AddItems_()
    {
      Items.Add(m_streamAllDeviceCI);
      Items.Add(m_editStireCI);
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
    private void OnStreamAllDevicesClick_(System.Object sender, EventArgs e)
    {
      ViewWindow pViewWindow = GuiManager.Instance.MainViewWindow;
      ViewPanel pViewPanel = pViewWindow.FocusedViewPanel;
      if (pViewPanel == null)
      {
        pViewPanel = pViewWindow.CreateNewViewPanel();
        if (pViewPanel == null)
        {
          return;
        }
      }

      AddPanelOptions pOptions = new AddPanelOptions();
      // AddDuplicates is turned off before the group's ClientRefObjectList is passed to the panel.
      pOptions.AddDuplicates = false;
      pViewPanel.AddChildren(m_pParentNode.ClientRefObjectList, pOptions);
    }

    private void OnEditSiteClick_(System.Object sender, EventArgs e)
    {
      // Site editing is left entirely to GuiManager.EditSites; this menu keeps no state for it.
      GuiManager.Instance.EditSites();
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
          Cleanup_();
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
