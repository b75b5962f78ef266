using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.ControlTemplates;

namespace GuiClr.ImagePanel
{
/// <summary>
/// Adds to the base defintion an embedded combo box
/// </summary>
public partial class ImagePanelToolbar : ClickThroughToolStrip
   {
   /// <summary>
   /// ctor.
   /// </summary>
   /// <param name="pImagePanel">always non-null</param>
   public ImagePanelToolbar
      (
      ImagePanel pImagePanel
      )
      {
      // The panel is kept before Construct_, which may use it.
      m_pImagePanel = pImagePanel;
      m_navigationControls = new List<ToolStripItem>();
      m_maskControls = new List<ToolStripItem>();
      m_deviceListControls = new List<ToolStripItem>();
      bool ok = false;
      try
         {
         Construct_();
         ok = true;
         }
      finally
         {
         // A throwing constructor leaves no reference to dispose, so the partly built strip is
         // disposed here.
         if( !ok )
            base.Dispose(true);
         }
      }

   /// <summary>
   /// Shows all the buttons to do with image navigation
   /// </summary>
   public bool ShowNavigationControls
      {
      set
         {
         // Only items added to this list are affected; the setter has no getter, so the state
         // cannot be read back.
         foreach( ToolStripItem item in m_navigationControls )
            item.Visible = value;
         }
      }

   /// <summary>
   /// Shows the buttons to do with showing / adding masks
   /// </summary>
   public bool ShowMaskControls
      {
      set
         {
         // Only items added to this list are affected; setting it again is harmless.
         foreach( ToolStripItem item in m_maskControls )
            item.Visible = value;
         }
      }

   /// <summary>
   /// Shows the controls to do with the device list
   /// </summary>
   public bool ShowDeviceListControls
      {
      set
         {
         // Only items added to this list are affected; an empty list makes this a no-op.
         foreach( ToolStripItem item in m_deviceListControls )
            item.Visible = value;
         }
      }

   /// <summary>
   /// Fired when a device is selected
   /// </summary>
   public event VoidHandler SelectedDeviceChanged;

   protected override void Dispose
      (
      bool bDisposing
      )
      {
      if( bDisposing )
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
      }
   private void Destruct_()
      {
      }

   private void OnSelectedDeviceChanged_
      (
      object sender,
      EventArgs e
      )
      {
      // Fires with no arguments; handlers read the selection from the toolbar.
      if( SelectedDeviceChanged != null )
         SelectedDeviceChanged();
      }

   private readonly List<ToolStripItem> m_navigationControls;
   private readonly List<ToolStripItem> m_maskControls;
   private readonly List<ToolStripItem> m_deviceListControls;
   private ControlTemplates.ComboBox m_pDeviceComboBox;
   }
}
