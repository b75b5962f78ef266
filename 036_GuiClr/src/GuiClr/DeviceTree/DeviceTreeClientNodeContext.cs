/*
 * Builds the context menu for a client node in the device tree. The base constructor calls
 * AddItems_, which adds the Properties entry only when the GUI manager reports the
 * EditClientProperties capability. Choosing Properties starts setup through GuiManager.DoSetup.
 */
using System;
using System.Windows.Forms;
using Owl;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public class DeviceTreeClientNodeContext :
    DeviceTreeContext
  {
    private ToolStripMenuItem m_pProperties;

    public DeviceTreeClientNodeContext(DeviceTreeNode pDeviceTreeNode)
      : base(pDeviceTreeNode)
    {
    }

    /// <summary>
    /// Runs from the base constructor, once per menu. The separator is added even when Properties
    /// is left out, so it always sits just above the base expand and collapse entries.
    /// </summary>
    protected override void AddItems_()
    {
      if (GuiManager.Instance.HasCap(AppCaps_t.EditClientProperties))
      {
        m_pProperties = new ToolStripMenuItem(Localization.GetString("SystemExplorerDeviceProperties"), null, OnPropertiesClick_);
        Items.Add(m_pProperties);
      }
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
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
