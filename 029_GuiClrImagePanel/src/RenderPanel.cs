/*
 * Hosts a render target's visual inside a WPF element and keeps it scaled to the panel. When the
 * target reports new metadata, the first report and any later change of window size or rotation
 * adopt the target's visual as the only child and rebuild a shared transform matrix. Panel resizes
 * update that matrix at once, but the new size reaches the target only after resizing settles,
 * timed by a dispatcher timer. Metadata notifications are passed on through this panel's own
 * event.
 */
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Threading;

namespace GuiClr.ImagePanel
{
  public class RenderPanel : FrameworkElement, IDisposable
  {
    /// <summary>
    /// With this tick interval, the target gets the new size between 100 and 200 ms after the last
    /// resize event.
    /// </summary>
    private const int k_resizeUpdateIntervalMSec = 100;

    Size m_panelSize;
    RenderTarget m_target;
    ContainerVisual m_hostVisual;
    /// <summary>
    /// Stays zero until a visual is first adopted, so resizes before that skip the matrix update.
    /// </summary>
    Size m_hostVisualSize;
    /// <summary>
    /// One transform instance is attached to the visual once. Later updates only replace its
    /// Matrix, so the visual follows without being reassigned.
    /// </summary>
    MatrixTransform m_scaleTransform = new MatrixTransform();
    IMetadata m_metadata;

    public RenderPanel()
    {
      m_target = new RenderTarget();
      ms_resizeTimer = new AutoStartDispatcherTimer(DispatcherPriority.Normal, TimeSpan.FromMilliseconds(k_resizeUpdateIntervalMSec));
      m_target.MetadataChanged += this.OnMetadataChanged_;
    }

    public void Dispose()
    {
      // Teardown clears the effect, deactivates, unhooks the timer and the target, then drops the
      // child visual and redraws empty.
      this.Effect = null;
      Active = false;
      if (ms_resizeTimer != null)
      {
        ms_resizeTimer.Tick -= this.OnResizeTimerTick_;
        ms_resizeTimer.Dispose();
      }
      if (m_target != null)
      {
        m_target.MetadataChanged -= this.OnMetadataChanged_;
        m_target.Dispose();
        m_target = null;
      }
      m_hostVisual = null;
      this.InvalidateVisual();
    }

    public RenderTarget Target
    {
      get { return m_target; }
    }

    #region Visual

    protected override int VisualChildrenCount
    {
      get
      {
        if (m_hostVisual != null)
          return 1;
        else
          return 0;
      }
    }

    /// <summary>
    /// Index is ignored because VisualChildrenCount is never more than 1.
    /// </summary>
    protected override Visual GetVisualChild(int index)
    {
      return m_hostVisual;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
      base.ArrangeOverride(finalSize);
      m_panelSize = finalSize;
      return finalSize;
    }

    #endregion

    #region Properties

    bool m_bIsPanelActive;
    public bool Active
    {
      get
      {
        return m_bIsPanelActive;
      }
      set
      {
        m_bIsPanelActive = value;
        if (m_target != null)
          m_target.SetActive(value);
      }
    }
    public bool ClearOnInactive
    {
      set
      {
        if (m_target != null)
          m_target.SetClearOnInactive(value);
      }
    }

    #endregion

    #region Handlers

    void UpdateMatrix_(Size windowSize)
    {
      // Maps the metadata window size and input ROI onto the panel's current RenderSize, applying
      // the image rotation.
      Matrix m = MatrixOps.CreateTransformMatrix(m_metadata.WindowSize, m_metadata.InputRoi, RenderSize, m_metadata.InputRoi, m_metadata.ImageRotation);
      m_scaleTransform.Matrix = m;
    }

    protected override void OnRenderSizeChanged(SizeChangedInfo info)
    {
      base.OnRenderSizeChanged(info);

      var s = info.NewSize;

      if ((m_hostVisualSize.Width > 0) && (m_hostVisualSize.Height > 0))
        this.UpdateMatrix_(s);

      // Subscribes once per resize burst. Repeated resizes only set the flag below.
      if (!m_bMonitoringResizeTimer)
      {
        ms_resizeTimer.Tick += this.OnResizeTimerTick_;
        m_bMonitoringResizeTimer = true;
      }
      m_bMonitoringResized = true;
    }
    bool m_bMonitoringResizeTimer;
    bool m_bMonitoringResized;
    AutoStartDispatcherTimer ms_resizeTimer;
    void OnResizeTimerTick_(object sender, EventArgs e)
    {
      // Debounce: a resize sets the flag true, the next tick resets it, and a tick that finds it
      // still false sends the size and unsubscribes.
      if (!m_bMonitoringResized)
      {
        ms_resizeTimer.Tick -= this.OnResizeTimerTick_;
        if (m_target != null)
        {
          m_target.SetSize(m_panelSize);
        }
        m_bMonitoringResizeTimer = false;
      }
      m_bMonitoringResized = false;
    }

    void OnMetadataChanged_(IMetadata metadata)
    {
      // Evaluated before m_metadata is replaced. If VisualTarget is null, m_hostVisualSize is not
      // updated, so the next notification counts as a change again.
      bool bSizeChanged = m_metadata == null || m_hostVisualSize != metadata.WindowSize || m_metadata.ImageRotation != metadata.ImageRotation;
      m_metadata = metadata;
      if (m_target == null)
        return;
      var visTarget = m_target.VisualTarget;
      if ((visTarget != null) && bSizeChanged)
      {
        m_hostVisualSize = metadata.WindowSize;
        // The visual is added as a child only once. Later size or rotation changes just recompute
        // the matrix.
        if (m_hostVisual == null)
        {
          visTarget.Transform = m_scaleTransform;
          m_hostVisual = visTarget;
          this.AddVisualChild(m_hostVisual);
        }
        UpdateMatrix_(new Size(ActualWidth, ActualHeight));
        this.InvalidateVisual();
      }

      // Raised on every notification while the target exists, whether or not the size changed.
      if (this.MetadataChanged != null)
        MetadataChanged(metadata);
    }
    #endregion

    public IRenderTargetHost RenderTargetHost
    {
      get { return (IRenderTargetHost)GetValue(RenderTargetHostProperty); }
      set { SetValue(RenderTargetHostProperty, value); }
    }

    public static readonly DependencyProperty RenderTargetHostProperty =
        DependencyProperty.Register("RenderTargetHost", typeof(IRenderTargetHost), typeof(RenderPanel),
        new UIPropertyMetadata(OnRenderTargetHostChanged_));

    private static void OnRenderTargetHostChanged_(DependencyObject obj,
                                                    DependencyPropertyChangedEventArgs e)
    {
      var renderPanel = (RenderPanel)obj;
      var renderTargetHost = (IRenderTargetHost)e.NewValue;
      // Setting the host to null does not detach the target from the previous host.
      if (renderTargetHost != null)
      {
        renderTargetHost.RenderTarget = renderPanel.Target;
      }
    }

    public event MetadataHandler MetadataChanged;

  }
}
