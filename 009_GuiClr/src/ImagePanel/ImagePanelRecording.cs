/*
 * Displays the recording-state overlay on an image panel and lets the user toggle manual recording
 * by clicking it or by calling Toggle. It starts hidden and subscribes to user-rights changes at
 * construction. Changes to recording, image source and overlay enumeration from the view control
 * refresh the overlay, tooltip, manual state and visibility. The two manual-recording bitmaps are
 * built once per type in the static constructor. Disposal removes its view-control and user-rights
 * handlers.
 */
using System;
using System.Drawing;

using GuiClr.Base.Helpers;
using GuiClr.App;

using CmnSys;
using Owl;

namespace GuiClr.ImagePanel
{
  public partial class ImagePanelRecording : ImagePanelControl
  {
    public bool             ManualRecording      { get { return m_bManuallyRecording; } }

    public event VoidHandler   ManualRecordingChanged;

    public ImagePanelRecording( )
    {
      m_bCanManuallyRecord  = false;
      m_bManuallyRecording  = false;
      m_lastToggleTime      = DateTime.MinValue;

      // If subscribing fails, the base is disposed before the exception is rethrown, so a
      // half-built control does not keep its resources.
      try
      {
        m_pUserRightsVC     = GuiManager.Instance.UserRightsVC;
        m_pUserRightsVC.UserRightsChanged += OnUserRightsChanged_;
        Visible           = false;
      }
      catch { base.Dispose( true ); throw; }
    }

    public void          Toggle()
    {
      Toggle_();
    }

    /// <summary>
    /// Hidden overlays ignore clicks; otherwise the base sees the press first, and the click
    /// toggles only when it falls inside the overlay's absolute bounds.
    /// </summary>
    public override bool OnMouseDown( ref Point point )
    {
      if( !Show ) return false;
      
      base.OnMouseDown( ref point );
      
      Rectangle   r = AbsoluteBounds;
      if( r.Contains( point ) )
      {
        return Toggle_( );
      }
      return false;
    }

    protected override void       OnEnumeratedOverlaysChanged_( )
    {
      base.OnEnumeratedOverlaysChanged_( );
      UpdateVisible_( );
    }
    protected override void       OnHotChanged_( )
    {
      UpdateOverlay_( );
    }
    protected override void       OnImagePanelHotChanged_( )
    {
      base.OnImagePanelHotChanged_( );
      UpdateOverlay_( );
    }

    /// <summary>
    /// A recording change touches the image, the tooltip and the manual flag together, so the three
    /// stay consistent.
    /// </summary>
    private void  OnRecordingChanged_( )
    {
      UpdateOverlay_( );
      UpdateToolTip_( );
      UpdateManuallyRecording_( );
    }
    private void  OnImageSourceValidChanged_( bool bImageSourceValid )
    {
      UpdateVisible_( );
    }

    private void  Destruct_( )
    {
      if( ViewControl != null )
      {
        ViewControl.Recording            -= OnRecordingChanged_;
        ViewControl.ImageSourceValid     -= OnImageSourceValidChanged_;
        ViewControl.ManualRecordingError -= OnManualRecordingError_;
      }
      m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
    }

    protected override void       Dispose( bool disposing )
    {
      if( disposing )
      {
        try     { Destruct_( ); }
        finally { base.Dispose( true ); }
      }
      else
      {
        try     { Dispose( ); }
        finally { base.Dispose( false ); }
      }
    }

    private bool           m_bCanManuallyRecord;
    private bool           m_bManuallyRecording;
    private DateTime       m_lastToggleTime;
    private UserRightsVC   m_pUserRightsVC;

    // we want the manual recording bitmap to look like the normal recording bitmap with a slight addition
    static private Bitmap  ms_pNoMotionBmp         = ResourceLoader.GetBitmap(       "OverlayNoMotion" );
    static private Bitmap  ms_pMotionBmp           = ResourceLoader.GetBitmap(       "OverlayMotion" );
    static private Bitmap  ms_pRecordingBmp        = ResourceLoader.GetBitmap(       "OverlayRecording" );

    static private Bitmap  ms_pMotionManualRecBmp  = ResourceLoader.GetBitmap(       "OverlayRecordingManual" );
    static private Bitmap  ms_pRecordingManualRecBmp  = ResourceLoader.GetBitmap(    "OverlayRecordingManual" );
    /// <summary>
    /// Static field initializers have already loaded every bitmap when this runs; each manual
    /// bitmap gets the matching base image drawn over it at its own pixel size.
    /// </summary>
    static ImagePanelRecording()
    {
      using( Graphics g = Graphics.FromImage(ms_pMotionManualRecBmp) )
      {
        g.PageUnit        = GraphicsUnit.Pixel;
        g.DrawImage( ms_pMotionBmp, 0, 0, ms_pMotionBmp.Width,  ms_pMotionBmp.Height );
      }
      using( Graphics g = Graphics.FromImage(ms_pRecordingManualRecBmp) )
      {
        g.PageUnit        = GraphicsUnit.Pixel;
        g.DrawImage( ms_pRecordingBmp, 0, 0, ms_pRecordingBmp.Width,  ms_pRecordingBmp.Height );
      }
    }

  }
}
