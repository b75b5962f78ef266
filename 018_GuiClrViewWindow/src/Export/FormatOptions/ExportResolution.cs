/*
 * Holds the export width and height and the sensor's recorded resolution for binding. Nothing is
 * persisted, so Save does nothing. The option is enabled only while the preview's reference clip
 * has devices, and IsEnabled is re-raised on each clip or device change.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using App;
  using App.Clips;
  using App.Export.Preview;
  using App.Helpers;
  using System.Linq;
  using System.Windows;

  public class ExportResolution : FormatOptionsBase, IExportResolution {
    private int  m_height;
    private bool m_canChangeResolution = true;

    private Size m_recordedResolution;
    private int  m_width;

    public ExportResolution(IPreviewOptions previewOptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(previewOptions, guiManager, registryHelper) {
    }

    public int Height {
      get {
        return m_height;
      }
      set {
        SetValue_(ref m_height, value, () => Height);
      }
    }

    public bool IsEnabled {
      get {
        // Comparing with true turns a missing preview or clip (a null result) into false.
        return PreviewOptions?.GetReferenceClip()?.Devices.Any() == true;
      }
    }

    public bool HasValidResolution {
      // Both sides must be positive; the default 0 x 0 is invalid.
      get { return Height > 0 && Width > 0; }
    }

    public bool CanChangeResolution {
      get { return m_canChangeResolution; }
      set { SetValue_(ref m_canChangeResolution, value, () => CanChangeResolution); }
    }

    public Size RecordedResolution {
      get { return m_recordedResolution; }
      set { SetValue_(ref m_recordedResolution, value, () => RecordedResolution); }
    }

    public double SensorAspectRatio {
      get {
        // An empty size or a non-positive side falls back to a ratio of 1.0, which avoids a
        // division by zero.
        if (m_recordedResolution.IsEmpty ||
            (m_recordedResolution.Width <= 0.0) ||
            (m_recordedResolution.Height <= 0.0)) {
          return 1.0;
        } else {
          // For example, a recorded size of 1920 x 1080 gives about 1.778.
          return (m_recordedResolution.Width / m_recordedResolution.Height);
        }
      }
    }

    public int Width {
      get {
        return m_width;
      }
      set {
        SetValue_(ref m_width, value, () => Width);
      }
    }

    public override void Save() {
    }

    protected override void OnDevicesChanged_() {
      RaisePropertyChanged_(() => IsEnabled);
      base.OnDevicesChanged_();
    }
  }
}
