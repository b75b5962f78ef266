/*
 * A Windows Forms control that draws a histogram coming from an ImagePanel into an off-screen
 * BufferedGraphics buffer and copies that buffer to the screen in OnPaint. Assigning ImagePanel
 * turns the panel's SendHistograms on and subscribes OnHistogram_, which hands each native
 * histogram to the native implementation and then calls Render_. Changes to BlackLevel,
 * WhiteLevel, the control size or the system colours also call Render_. Construct_ must run before
 * the first resize, because OnResize allocates from the context it creates. Destruct_, reached
 * from both dispose paths, detaches the panel and frees the buffer before its context.
 */
#pragma warning restore 109
namespace GuiClr.ImagePanel
{
using System;
using System.Drawing;
using System.Windows.Forms;

  /// <summary>
  /// Summary description for HistogramView.
  /// </summary>
  public partial class HistogramView : System.Windows.Forms.Control
  {
    #region Construction and Destruction

#pragma warning disable 109
    private void Destructor_()
    { 
      
      Destruct_();
      
    }
    private void Finalizer_()
    { 
      
      Destruct_();
      
    }


    #pragma warning restore 109
    #endregion
    #region Properties

    /// <summary>
    /// Reassigning the current panel does nothing. The old panel is told to stop sending and is
    /// unsubscribed before the field changes, because the -= goes through m_pImagePanel. The new
    /// panel is then switched on and subscribed, so at most one panel feeds this view. Assigning
    /// null only detaches.
    /// </summary>
    public unsafe ImagePanel ImagePanel
    {
      get
      {
        return this.m_pImagePanel;
      }
      set
      {
        ImagePanel previous = this.m_pImagePanel;

        if (previous != value)
        {
          if (previous != null)
          {
            previous.SendHistograms = false;
            m_pImagePanel.Histogram -= OnHistogram_;
          }

          m_pImagePanel = value;

          if (value != null)
          {
            value.SendHistograms = true;
            m_pImagePanel.Histogram += OnHistogram_;
          }
        }
      }
    }

    /// <summary>
    /// The float comparison is exact, so setting the current value again skips Render_. The field
    /// starts at 0 and no range is enforced here; WhiteLevel behaves the same way.
    /// </summary>
    public float BlackLevel
    {
      get
      {
        return this.m_blackLevel;
      }
      set
      {
        if (this.m_blackLevel != value)
        {
          this.m_blackLevel = value;

          Render_();
        }
      }
    }

    public float  WhiteLevel
    {
      get
      {
        return this.m_whiteLevel;
      }
      set
      {
        if (this.m_whiteLevel != value)
        {
          this.m_whiteLevel = value;

          Render_();
        }
      }
    }
    #endregion
    #region Control Event Handlers

    /// <summary>
    /// Only copies the prepared buffer to the screen; before the first OnResize allocates a buffer,
    /// nothing is drawn.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (this.m_pBufferedGraphics != null)
      {
        this.m_pBufferedGraphics.Render();
      }
    }

    /// <summary>
    /// Left empty so the background is not erased separately; the buffer rendered in OnPaint covers
    /// the whole client rectangle.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);

      if (this.m_pBufferedGraphics != null)
      {
        this.m_pBufferedGraphics.Dispose();
      }
      this.m_pBufferedGraphics = null;

      Rectangle bounds;
      bounds = this.ClientRectangle;
      // The new buffer matches the current client rectangle and targets a Graphics from
      // CreateGraphics rather than one from a paint event. For example, an 800 by 200 control
      // stays well under the 10000 by 10000 MaximumBuffer, so the context's own memory is used.
      this.m_pBufferedGraphics = this.m_pBufferedGraphicsContext.Allocate(this.CreateGraphics(), bounds);

      Render_();
    }

    protected override void OnSystemColorsChanged(EventArgs e)
    {
      // Pens and brushes are rebuilt from the new system colours before rendering, so a colour
      // scheme change shows immediately.
      CreateDrawingObjects_();

      Render_();
    }
    #endregion
    #region Private

    void Construct_()
    {
      #pragma warning disable 109
      this.m_pBufferedGraphicsContext = new BufferedGraphicsContext();
      Size size;
      size = new Size(10000, 10000);
      // MaximumBuffer is the largest size the context keeps and reuses. A larger request gets a
      // temporary buffer instead.
      this.m_pBufferedGraphicsContext.MaximumBuffer = size;
      #pragma warning restore 109

      CreateDrawingObjects_();
    }
void Destruct_()
    { 
    // Going through the property, rather than the field, runs the detach logic: SendHistograms is
    // switched off and the handler is removed.
    this.ImagePanel = null;
    
    if (this.m_pBufferedGraphics != null)
    {
      // The buffer is disposed before the context it was allocated from. Each field is nulled, so
      // a second call from the other dispose path skips both.
      this.m_pBufferedGraphics.Dispose();
    }
    m_pBufferedGraphics = null;
    
    
    if (this.m_pBufferedGraphicsContext != null)
    {
      this.m_pBufferedGraphicsContext.Dispose();
    }
    m_pBufferedGraphicsContext = null;
    
    }
void CreateDrawingObjects_()
    { 
      // Each existing GDI object is disposed before replacement, so repeated calls from
      // OnSystemColorsChanged do not pile up handles. On the first call all fields are null and
      // only the creation below runs.
      if (this.m_pBackgroundBrush != null)
      {
        this.m_pBackgroundBrush.Dispose();
      }
      this.m_pBackgroundBrush = null;
      
      if (this.m_pOutlinePen != null)
      {
        this.m_pOutlinePen.Dispose();
      }
      this.m_pOutlinePen = null;
      
      if (this.m_pLinePen != null)
      {
        this.m_pLinePen.Dispose();
      }
      this.m_pLinePen = null;
      
      if (this.m_pActiveAreaPen != null)
      {
        this.m_pActiveAreaPen.Dispose();
      }
      this.m_pActiveAreaPen = null;
      
      if (this.m_pActiveAreaBrush != null)
      {
        this.m_pActiveAreaBrush.Dispose();
      }
      this.m_pActiveAreaBrush = null;
      
      this.m_pBackgroundBrush = new SolidBrush(SystemColors.Window);
      this.m_pOutlinePen = new Pen(SystemColors.ControlDark);
      this.m_pLinePen = new Pen(SystemColors.ControlDark);
      Color activeAreaColorWithAlpha;
      // Alpha 100 of 255 makes the active-area fill about 39 percent opaque over the Highlight
      // colour, while the active-area pen uses the fully opaque colour.
      activeAreaColorWithAlpha = Color.FromArgb(100, SystemColors.Highlight.R, SystemColors.Highlight.G, SystemColors.Highlight.B);
      this.m_pActiveAreaBrush = new SolidBrush(activeAreaColorWithAlpha);
      this.m_pActiveAreaPen = new Pen(SystemColors.Highlight);
    }

    unsafe void OnHistogram_(boost.po* pHistogram)
    {
      // Passes this view's native implementation and the incoming histogram pointer to
      // Module1.fsa, then calls Render_. Both steps run on whichever thread raises the panel's
      // Histogram event.
      Module1.fsa(this.NativeImpl, pHistogram);
      Render_();
    }

    #endregion
    #region Native
    private unsafe global::GuiClr.ImagePanel.HistogramNativeImpl* NativeImpl
    {
      get
      {
        return this.m_pNativeImpl.GetRef();
      }
    }

    #endregion

    #region members

    BufferedGraphicsContext  m_pBufferedGraphicsContext;
    BufferedGraphics         m_pBufferedGraphics;
    float                    m_blackLevel;
    float                    m_whiteLevel;
    Brush                    m_pBackgroundBrush;
    Pen                      m_pOutlinePen;
    Pen                      m_pLinePen;
    Pen                      m_pActiveAreaPen;
    Brush                    m_pActiveAreaBrush;

    #endregion
    
    /// <summary>
    /// With e true, Destructor_ runs Destruct_ first, then base.Dispose(true), then m_pNativeImpl
    /// is disposed, each in a finally so a throw does not skip the rest. With e false, Finalizer_
    /// runs Destruct_ and then base.Dispose(false).
    /// </summary>
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]global::System.Boolean e)
    {
    if (e)
    {
      try
      {
        Destructor_();
        return;
      }
      finally
      {
        try
        {
          base.Dispose(true);
        }
        finally
        {
          ((global::System.IDisposable)m_pNativeImpl).Dispose();
        }
      }
    }
    try
    {
    Finalizer_();
    }
    finally
    {
    base.Dispose(false);
    }
    
    }

    private readonly global::Owl.rl m_pNativeImpl;

  }
}
