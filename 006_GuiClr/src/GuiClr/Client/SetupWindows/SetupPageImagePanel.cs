using System;
using System.Windows.Forms;
using GuiClr.ImagePanel;

namespace GuiClr.Client.SetupWindows
{
/// <summary>
/// An image panel used to preview image quality settings.
/// </summary>
public class SetupPageImagePanel : Control
{
   public SetupPageImagePanel() {
      try {
         Construct_();
      }
      catch( Exception ) {
         Dispose( true );
         throw;
      }
   }

   /// <summary>
   /// Builds a stripped-down preview panel with no overlays, selection, drag-and-drop, menus,
   /// caption bar, volume control or border.
   /// </summary>
   private void Construct_() {
      m_pImagePanel = new GuiClr.ImagePanel.ImagePanel();
      VisibleChanged += OnVisibleChanged_;

      // Set up the image panel
      m_pImagePanel.Dock = DockStyle.Fill;
      Controls.Add( m_pImagePanel );
      // Rendering starts right away, and OnVisibleChanged_ then starts or stops it as the control
      // is shown or hidden.
      m_pImagePanel.Start();
      m_pImagePanel.UseDefaultOverlays = false;
      m_pImagePanel.EnumeratedOverlays = 0;
      m_pImagePanel.SelectDeviceOnClick = false;
      m_pImagePanel.AllowDroppedDevices = false;
      m_pImagePanel.HighlightSelected = false;
      m_pImagePanel.ShowContextMenu = false;
      m_pImagePanel.ShowCaptionBar = false;
      m_pImagePanel.ShowVolumeControl = false;
      m_pImagePanel.AllowMechanicalZoomAndPan = false;
      m_pImagePanel.DisableBorder();
   }

   /// <summary>
   /// The panel may be gone (a second Dispose, or a constructor that failed before creating it), so
   /// End() is skipped when it is null.
   /// </summary>
   private void Destruct_() {
      VisibleChanged -= OnVisibleChanged_;
      m_pImagePanel?.End();
      if( m_pImagePanel!=null ) {
         m_pImagePanel.Dispose();
      }
      m_pImagePanel = null;
   }

   public GuiClr.ImagePanel.ImagePanel ImagePanel {
      get { return m_pImagePanel; }
   }

   protected override void Dispose( bool b ) {
      if( b ) {
         try {
            Destruct_();
         }
         finally {
            base.Dispose( true );
         }
      }
      else {
         base.Dispose( false );
      }
   }

   /// <summary>
   /// Stops rendering while hidden so the preview does no work when it cannot be seen.
   /// </summary>
   private void OnVisibleChanged_( object b, EventArgs e ) {
      if( Visible ) {
         m_pImagePanel.Start();
      }
      else {
         m_pImagePanel.End();
      }
   }

   private GuiClr.ImagePanel.ImagePanel m_pImagePanel;
}

} // GuiClr.Client.SetupWindows
