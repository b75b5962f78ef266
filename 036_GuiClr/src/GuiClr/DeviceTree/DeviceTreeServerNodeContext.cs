/*
 * Context menu for a server node, with Stream All Devices, Log In, Log Out and Properties above a
 * separator and the base expand and collapse pair. AddItems_ builds these items itself as it adds
 * them, since the base constructor calls it before this class's constructor body runs. Stream All
 * Devices adds the server's client objects to a view panel, and Properties starts setup through
 * the GUI manager.
 */
using System;
using System.Windows.Forms;
using Owl;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeServerNodeContext :
    DeviceTreeContext
  {
    protected ToolStripMenuItem m_pStreamAllDevicesCI;
    protected ToolStripMenuItem m_pPropertiesCI;
    protected ToolStripMenuItem m_pLogInCI;
    protected ToolStripMenuItem m_pLogOutCI;
    protected DeviceTreeServerNode m_pServerNode;

    public DeviceTreeServerNodeContext(DeviceTreeServerNode pServerNode)
      : base(pServerNode)
    {
      // Assigned only after the base constructor returns, so the click handlers read it and
      // AddItems_ does not.
      m_pServerNode = pServerNode;
    }

    protected override void AddItems_()
    {
      m_pStreamAllDevicesCI = new ToolStripMenuItem(Localization.GetString("SystemExplorerStreamAllDevices"), null, OnStreamAllDevicesClick_);
      m_pLogInCI = new ToolStripMenuItem(Localization.GetString("SystemExplorerLogIn"));
      m_pLogOutCI = new ToolStripMenuItem(Localization.GetString("SystemExplorerLogOut"));
      // Properties is added with no capability check, unlike the client and device menus.
      m_pPropertiesCI = new ToolStripMenuItem(Localization.GetString("SystemExplorerDeviceProperties"), null, OnPropertiesClick_);
      Items.Add(m_pStreamAllDevicesCI);
      Items.Add(m_pLogInCI);
      Items.Add(m_pLogOutCI);
      Items.Add(m_pPropertiesCI);
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
    private void OnStreamAllDevicesClick_(System.Object sender, EventArgs e)
    {
      ViewWindow pViewWindow = GuiManager.Instance.MainViewWindow;
      ViewPanel pViewPanel = pViewWindow.FocusedViewPanel;
      // When no panel has focus, a new one is created; if that fails, the click does nothing.
      if (pViewPanel == null)
      {
        pViewPanel = pViewWindow.CreateNewViewPanel();
        if (pViewPanel == null)
        {
          return;
        }
      }

      AddPanelOptions pOptions = new AddPanelOptions();
      pOptions.AddDuplicates = false;
      pViewPanel.AddChildren(m_pServerNode.ClientRefObjectList, pOptions);
    }

    private void OnPropertiesClick_(System.Object sender, EventArgs e)
    {
      GuiManager.Instance.DoSetup();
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
