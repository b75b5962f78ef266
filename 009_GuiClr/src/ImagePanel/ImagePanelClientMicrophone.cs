/*
 * Shows a microphone toggle on an image panel and uses a static field so that at most one
 * microphone, across all instances, is enabled at a time. Enabling one through Enabled disables
 * the one that was enabled before. Mouse down enables it and mouse up releases it again, so it
 * stays on only while pressed. Level reports from the view control are always stored, but they
 * redraw the overlay only for the microphone that is available and enabled. On disposal the
 * instance gives up the static slot and unsubscribes from the view control.
 */
using System.Drawing;

using GuiClr.Base.Helpers;


namespace GuiClr.ImagePanel
{
  /// <summary>
  /// Represents the microphone in the upper left
  /// hand corner of the image panel; click to toggle
  /// on and off; microphone will pulse as the level changes.
  /// </summary>
  public partial class ImagePanelClientMicrophone : ImagePanelControl
  {
    public bool                 Available        { get { return m_bAvailable; } }
    public event BoolHandler    AvailableChanged;

    public bool                 Enabled
    {
      get { return ms_pEnabledMicrophone == this; }
      set
      {
        // Nothing happens when the requested state already matches, so repeated assignments do not
        // redraw.
        if( value != ( ms_pEnabledMicrophone == this ) )
        {
          if( !value )
          {
            ms_pEnabledMicrophone = null;
            Enable_( false );
          }
          else
          {
            // The previous holder is switched off and redrawn after this one takes the slot, and
            // the level is reset so no stale pulse is shown.
            ImagePanelClientMicrophone pPrevious = ms_pEnabledMicrophone;
            ms_pEnabledMicrophone = this;
            Enable_( true );
            if( pPrevious != null )
            {
              pPrevious.Enable_( false );
              pPrevious.UpdateOverlay_( );
            }
            m_level = 0f;
          }
          UpdateOverlay_( );
        }
      }
    }
    public event VoidHandler    EnabledChanged;

    /// <summary>
    /// Acts only when the microphone is shown and under the cursor; it returns true, consuming the
    /// click, only when this press enabled the microphone.
    /// </summary>
    public override bool        OnMouseDown( ref Point point )
    {
      if( Show && Hot_ )
      {
        bool bEnabled   = ms_pEnabledMicrophone != this;
        m_bPressed    = bEnabled;
        Enabled     = bEnabled;
        UpdateOverlay_( );
        return bEnabled;
      }
      return false;
    }
    /// <summary>
    /// Releasing the button hands the enabled slot back, so the microphone stays on only while the
    /// button is held.
    /// </summary>
    public override void        OnMouseUp( ref Point point )
    {
      base.OnMouseUp( ref point );
      if( ms_pEnabledMicrophone == this )
      {
        m_bPressed   = false;
        if( ms_pEnabledMicrophone == this )
        {
          ms_pEnabledMicrophone = null;
          Enable_( false );
          UpdateOverlay_( );
        }
        UpdateOverlay_( );
      }
    }

    static public ImagePanelClientMicrophone   EnabledMicrophone
    {
      get { return ms_pEnabledMicrophone; }
    }

    protected override void     OnHotChanged_( )
    {
      UpdateOverlay_( );
    }
    protected override void     OnImagePanelHotChanged_( )
    {
      base.OnImagePanelHotChanged_( );
      UpdateOverlay_( );
    }
    /// <summary>
    /// The level is kept even while disabled, so the value is current once the microphone is
    /// enabled.
    /// </summary>
    private void OnClientMicrophoneLevel_( float level )
    {
      m_level = level;
      if( m_bAvailable && ms_pEnabledMicrophone == this )
        UpdateOverlay_( );
    }

    /// <summary>
    /// The static slot has to be released here, or a disposed instance would stay the enabled
    /// microphone.
    /// </summary>
    private void                Destruct_( )
    {
      if( ms_pEnabledMicrophone == this )
      {
        ms_pEnabledMicrophone = null;
        Enable_( false );
        UpdateOverlay_( );
      }
      if( ViewControl != null )
      {
        ViewControl.ClientMicrophoneAvailable -= OnClientMicrophoneAvailable_;
        ViewControl.ClientMicrophoneLevel     -= OnClientMicrophoneLevel_;
      }
    }

    protected override void     Dispose( bool disposing )
    {
      if( disposing )
      {
        try     { Destruct_( ); }
        finally { base.Dispose( true ); }
      }
      else
      {
        // On the finalizer path only the base releases its own state; managed objects are not touched.
        base.Dispose( false );
      }
    }

    private bool                m_bAvailable;
    private bool                m_bPressed;
    private float               m_level;

    static private ImagePanelClientMicrophone ms_pEnabledMicrophone;

    static private Bitmap ms_pEnabledBmp  = ResourceLoader.GetBitmap( "MicrophoneActive" );
    static private Bitmap ms_pDisabledBmp = ResourceLoader.GetBitmap( "MicrophoneInactive" );
  }
}
