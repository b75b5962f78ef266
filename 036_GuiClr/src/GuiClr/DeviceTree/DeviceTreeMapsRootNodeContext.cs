/*
 * Context menu for the maps root node. One entry opens a new map panel in the main view window,
 * followed by a separator and the base expand and collapse pair.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public partial class DeviceTreeMapsRootNodeContext :
    DeviceTreeContext
  {
    private readonly ToolStripMenuItem m_addMapItem;

    protected override void AddItems_()
    {
      Items.Add(m_addMapItem);
      Items.Add(new ToolStripSeparator());
      base.AddItems_();
    }

    #region Event Handlers
    private void OnAddMapClick_(System.Object sender, EventArgs e)
    {
      GuiManager.Instance.MainViewWindow.CreateNewMapPanel();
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
          // The nested finally disposes the menu item even if base disposal throws. This happens
          // only on the disposing path.
          try
          {
            base.Dispose(true);
          }
          finally
          {
            m_addMapItem.Dispose();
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
    #endregion  Dispose pattern
  } // end class
} // end namespace
