/*
 * Lays out and drives a strip in an image panel that shows an alert's label, an optional
 * acknowledge button and, when more than one device is listed, previous/next buttons that cycle
 * through the devices. Setting Bounds lays the strip out again from right to left. The label is
 * drawn from the host control's Paint event. Button clicks either acknowledge the alert or move a
 * wrapping device index and pass the chosen device address to DeviceChange subscribers. Disposal
 * unhooks Paint and releases the native object and the windowless parts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Owl;
using CmnSys;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
  public class ImagePanelAlertControl : IDisposable
  {
    private void         Dispose_( )
    {
      m_pControl.Paint    -= OnPaint_;
    }

    public ImagePanelAlert   Alert                     { get { return m_pAlert; } }
    public Rectangle       Bounds                      { get { return m_bounds; }
                                                        // Layout runs only when the rectangle actually
                                                        // changes, so assigning the same bounds again costs
                                                        // nothing.
                                                        set { if( m_bounds != value ) { m_bounds = value; DoLayout_( ); } } }

    public event DeviceChangeHandler     DeviceChange;

    /// <summary>
    /// Places controls from the right edge leftwards, centred vertically; for bounds at (0,0) sized
    /// 200x35, top is 0+(35-25)/2=5, next sits at x 175, previous at 150, and right becomes 149
    /// before the acknowledge button and label are placed.
    /// </summary>
    private unsafe void DoLayout_( )
    {
      const int cSpace  = 1;
      const int cHeight = 25;
      const int cWidth  = 25;
      int         right  = m_bounds.Right;
      int         top    = m_bounds.Top + ((m_bounds.Height - cHeight) / 2);

      if( DeviceAddressVect.Size( (DeviceAddressVect_t*)m_pNativeImpl.GetRef() ) > 1 )
      {
        Rectangle   nb    = new Rectangle( right-cWidth, top, cWidth, cHeight );

        m_nextButton.Bounds    = nb;

        // Bounds are read back after assignment so the next position follows wherever the button
        // actually ended up.
        nb = m_nextButton.Bounds;

        Rectangle   rb    = new Rectangle( nb.Left-cWidth, top, cWidth, cHeight );
      
        m_previousButton.Bounds = rb;

        nb = m_previousButton.Bounds;
      
        right = nb.Left - cSpace;
      }
      ImagePanelAlert   a = m_pAlert;
      if( a != null && a.CanAcknowledge )
      {
        Rectangle   nb    = m_ackButton.Bounds;
        Rectangle   rb    = m_ackButton.Bounds;
        // The acknowledge button keeps its current width and only its position and height change.
        Rectangle   ab    = new Rectangle( right-rb.Width,  top, nb.Width, cHeight );
      
        m_ackButton.Bounds = ab;
        
        rb = m_ackButton.Bounds;
        
        right = rb.Left  - cSpace;
      }

      // The label takes whatever width remains between the left edge and the leftmost button.
      Rectangle   lb    = new Rectangle( m_bounds.Left, m_bounds.Top, right - m_bounds.Left, m_bounds.Height );
      
      m_label.Bounds  = lb;
    }
    private void OnPaint_( object sender, PaintEventArgs e )          {                                             m_label.Draw( e.Graphics ); }
    private void OnAckButtonClick_( )                                 {                             m_pAlert.Acknowledge( ); }
    
    /// <summary>
    /// Steps forward and wraps to the first device: with three devices, index 2 becomes 3 and is
    /// reset to 0.
    /// </summary>
    private unsafe void OnNextButtonClick_( )
    {
      if( !DeviceAddressVect.IsEmpty( (DeviceAddressVect_t*)m_pNativeImpl.GetRef() ) )
      {
        ++m_cameraIdx;

        if( m_cameraIdx >= (int)DeviceAddressVect.Size( (DeviceAddressVect_t*)m_pNativeImpl.GetRef() ) ) m_cameraIdx = 0;

        CmnSys.DeviceAddress*  p = DeviceAddressVect.At( (DeviceAddressVect_t*)m_pNativeImpl.GetRef(), (ulong)m_cameraIdx );

        // The event is read once into a local, so an unsubscribe between the null check and the
        // call cannot make the call hit null.
        DeviceChangeHandler handler = DeviceChange;
        if( handler != null ) handler( p );
      }
    }
    /// <summary>
    /// Steps back and wraps to the last device: with three devices, index 0 becomes -1 and is set
    /// to 2.
    /// </summary>
    private unsafe void OnPreviousButtonClick_( )
    {
      if( !DeviceAddressVect.IsEmpty( (DeviceAddressVect_t*)m_pNativeImpl.GetRef() ) )
      {
        int         i = --m_cameraIdx;
        
        if( i < 0 ) m_cameraIdx = (int)(DeviceAddressVect.Size( (DeviceAddressVect_t*)m_pNativeImpl.GetRef() ) - 1);

        CmnSys.DeviceAddress*  p = DeviceAddressVect.At( (DeviceAddressVect_t*)m_pNativeImpl.GetRef(), (ulong)m_cameraIdx );

        DeviceChangeHandler handler = DeviceChange;
        if( handler != null ) handler( p );
      }
    }

    #region native IImagePanelAlertControlImpl operations
    private unsafe ImagePanelAlertControlNativeImpl* NativeImpl
    {
      get { return m_pNativeImpl.GetRef(); }
    }
    #endregion

    /// <summary>
    /// The nested try/finally blocks make sure each later resource is still disposed when an
    /// earlier disposal throws; the finalizer path releases nothing.
    /// </summary>
    protected virtual void Dispose( bool e ) { if( e ) { try { Dispose_( ); } finally { try { m_pNativeImpl.Dispose(); } finally { try { m_label.Dispose(); } finally { try { m_nextButton.Dispose(); } finally { try { m_previousButton.Dispose(); } finally { m_ackButton.Dispose(); } } } } } } }
    ~ImagePanelAlertControl( )     {     Dispose(false);     }
    public void Dispose( )     {     Dispose(true); System.GC.SuppressFinalize(this);     }

    private Control                                 m_pControl;
    private ImagePanelAlert                         m_pAlert;

    private readonly WindowlessButton      m_ackButton;
    private readonly WindowlessButton      m_previousButton;
    private readonly WindowlessButton      m_nextButton;
    private readonly LabelRenderer         m_label;

    private int                                     m_cameraIdx         = 0;

    private Rectangle                               m_bounds;

    private readonly Owl.ImagePanelAlertControlNativeImplPtr  m_pNativeImpl;
  }
}
