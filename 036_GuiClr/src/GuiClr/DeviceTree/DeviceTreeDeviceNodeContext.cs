/*
 * Context menu for a device node. It adds the device's client objects to a view panel, starts
 * setup, and offers Properties when the EditDeviceProperties capability is present; these entries
 * come ahead of the base expand and collapse pair. The constructor hooks Opening after the base
 * constructor has already built and added the items, so UpdateItems_ runs before each display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public partial class DeviceTreeDeviceNodeContext :
    DeviceTreeContext
  {
    protected DeviceTreeDeviceNode m_pDeviceNode;
    protected ToolStripMenuItem m_pAddToViewPanelCI;
    protected ToolStripMenuItem m_pPropertiesCI;
    protected ToolStripMenuItem m_pSetupCI;
    protected ToolStripSeparator m_seperatorCI;

    public DeviceTreeDeviceNodeContext(DeviceTreeDeviceNode pDeviceNode)
      : base(pDeviceNode)
    {
      // Assigned after the base constructor has run, so AddItems_ cannot rely on it. The click
      // handler runs later and can.
      m_pDeviceNode = pDeviceNode;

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
      Items.Add(m_pAddToViewPanelCI);
      Items.Add(m_pSetupCI);
      if (GuiManager.Instance.HasCap(AppCaps_t.EditDeviceProperties))
      {
        Items.Add(m_pPropertiesCI);
      }
      Items.Add(m_seperatorCI);
      base.AddItems_();
    }

    #region Event Handlers
    private void OnAddToViewPanelClick_(System.Object sender, EventArgs e)
    {
      // Uses the focused view panel, or creates one when none has focus. If creation yields null,
      // the click does nothing.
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
      // AddDuplicates is turned off before the device's ClientRefObjectList is passed to the
      // panel.
      pOptions.AddDuplicates = false;
      pViewPanel.AddChildren(m_pDeviceNode.ClientRefObjectList, pOptions);
    }

    private void OnSetupClick_(System.Object sender, EventArgs e)
    {
      GuiManager.Instance.DoSetup();
    }

    private void OnOpening_(System.Object sender, CancelEventArgs e)
    {
      UpdateItems_();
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
