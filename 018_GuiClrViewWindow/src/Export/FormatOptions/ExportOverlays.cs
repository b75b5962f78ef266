/*
 * Holds the export dialog's overlay choices (time, name and location, plus analytics) for binding.
 * Each choice is loaded from the registry at construction, pushed into the preview's overlay flags
 * on every assignment, and written back on Save. The analytics overlay is offered when the app has
 * the analytics export capability. Otherwise it needs the reference clip to have devices and the
 * first device's detection-box setting to be on; that setting is watched through a read-only
 * directory view on the device's cluster. Refresh and device changes clear the device flag and
 * reopen the view, so analytics stays unavailable until the directory reports the setting again.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using App;
  using App.Clips;
  using App.Export.Preview;
  using App.Helpers;
  using Directory;
  using EagleClr;
  using Iotas;
  using System;
  using System.Linq;
  using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;

  public class ExportOverlays : FormatOptionsBase, IRefreshableFormatOption {
    private const string k_regKeyOverlayAnalytics = "ExportOverlayAnalytics";
    private const string k_regKeyOverlayLocation = "ExportOverlayLocation";
    private const string k_regKeyOverlayName     = "ExportOverlayName";
    private const string k_regKeyOverlayTime     = "ExportOverlayTime";

    private bool                m_canExportAnalytics              = true;
    /// <summary>
    /// Starts true but is set false by Reset_ and otherwise follows the DetectionBoxEnable value
    /// from the directory view.
    /// </summary>
    private bool                m_detectionBoxesEnabledOnDevice   = true;
    /// <summary>
    /// Left at its default, with no flags, until CheckAnalyticsAvailability_ sees a clip with
    /// devices; the shown code only ever sets it, never clears it.
    /// </summary>
    private SetupAnalyticCaps   m_analyticCaps;
    private IReadOnlyDirectoryView m_directoryView;
    private bool                m_isShowDrawingToggleChecked;
    private bool                m_showOverlayAnalytics;
    private bool                m_showOverlayLocation;
    private bool                m_showOverlayName;
    private bool                m_showOverlayTime;

    public ExportOverlays(IPreviewOptions previewOptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(previewOptions, guiManager, registryHelper) {
      // The base constructor has already stored PreviewOptions, so the setters called while
      // loading defaults also set the matching overlay bits in the preview. The view is opened and
      // availability checked after that.
      GetDefaults_();
      OpenDirectoryView_();
      CheckAnalyticsAvailability_();
    }

    /// <summary>
    /// Used for binding blurring to its own view-model.
    /// </summary>
    public ExportBlurring ExportBlurring { get; set; }

    public bool IsAnalyticsEnabled {
      get {
        // The capability short-circuits every device check below.
        if (m_guiManager.HasCap(AppCaps_t.AnalyticsExportCap)) {
          return true;
        }

        // Without the capability, all four conditions must hold: the caps flag, the device
        // setting, a clip, and at least one device on it.
        var clip = PreviewOptions.GetReferenceClip();
        return m_analyticCaps.HasFlag(SetupAnalyticCaps.DetectionBoxesEnabled) &&
               m_detectionBoxesEnabledOnDevice &&
               clip != null && clip.Devices.Any();
      }
    }

    public bool CanExportAnalytics {
      get { return m_canExportAnalytics; }
      set { SetValue_(ref m_canExportAnalytics, value, nameof(CanExportAnalytics)); }
    }

    public bool IsSessionDebugEnabled {
      get {
        return m_guiManager.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.Debug);
      }
    }

    public bool IsShowOverlayAnalyticsChecked {
      get { return m_showOverlayAnalytics; }
      set {
        // The preview's Analytics bit is set from the current value on every assignment, even when
        // SetValue_ finds no change.
        SetValue_(ref m_showOverlayAnalytics, value, () => IsShowOverlayAnalyticsChecked);
        UpdateAnalyticsActivityOverlay_();
      }
    }

    public bool IsShowOverlayLocationChecked {
      get { return m_showOverlayLocation; }
      set {
        SetValue_(ref m_showOverlayLocation, value, () => IsShowOverlayLocationChecked);
        ToggleOverlays_(ImageOverlayTypes.Location, value);
      }
    }

    public bool IsShowOverlayNameChecked {
      get { return m_showOverlayName; }
      set {
        SetValue_(ref m_showOverlayName, value, () => IsShowOverlayNameChecked);
        ToggleOverlays_(ImageOverlayTypes.Name, value);
      }
    }

    public bool IsShowOverlayTimeChecked {
      get { return m_showOverlayTime; }
      set {
        SetValue_(ref m_showOverlayTime, value, () => IsShowOverlayTimeChecked);
        ToggleOverlays_(ImageOverlayTypes.Time, value);
      }
    }

    public bool IsShowDrawingToggleChecked {
      get { return PreviewOptions.ShouldShowDrawingToggle; }
      set { PreviewOptions.ShouldShowDrawingToggle = value; }
    }

    public bool ShouldDisplayDrawingToolsToggle { get; set; }

    public ImageOverlayTypes Overlays {
      get { return PreviewOptions.Overlays; }
      set { PreviewOptions.Overlays = value; }
    }

    /// <summary>
    /// Time, name and location are always stored. Analytics is stored only while it is enabled, so
    /// the registry keeps the earlier choice otherwise.
    /// </summary>
    public override void Save() {
      m_registryHelper.SetRegistryValue(k_regKeyOverlayTime, IsShowOverlayTimeChecked);
      m_registryHelper.SetRegistryValue(k_regKeyOverlayName, IsShowOverlayNameChecked);
      m_registryHelper.SetRegistryValue(k_regKeyOverlayLocation, IsShowOverlayLocationChecked);

      if (IsAnalyticsEnabled) {
        m_registryHelper.SetRegistryValue(k_regKeyOverlayAnalytics, IsShowOverlayAnalyticsChecked);
      }
    }

    public void Refresh() {
      Reset_();
      OpenDirectoryView_();
    }

    /// <summary>
    /// The device flag is cleared and the view rebuilt before the base hook runs.
    /// </summary>
    protected override void OnDevicesChanged_() {
      Reset_();
      OpenDirectoryView_();

      base.OnDevicesChanged_();
    }

    public override void Dispose() {
      if (m_directoryView != null) {
        // Unsubscribing before disposal stops further directory callbacks into this object.
        m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
        m_directoryView.Dispose();
      }

      ExportBlurring = null;

      base.Dispose();
    }

    private void CheckAnalyticsAvailability_() {
      var clip = PreviewOptions?.GetReferenceClip();
      // This only turns analytics on when devices exist; it does not turn it off when they are
      // gone.
      if (clip?.Devices != null && clip.Devices.Any()) {
        m_analyticCaps = SetupAnalyticCaps.DetectionBoxesEnabled;
        RaisePropertyChanged_(() => IsAnalyticsEnabled);
        RaisePropertyChanged_(() => IsShowOverlayAnalyticsChecked);
      }
    }

    private void GetDefaults_() {
      IsShowOverlayTimeChecked     = m_registryHelper.GetRegistryValue(k_regKeyOverlayTime, true);
      IsShowOverlayNameChecked     = m_registryHelper.GetRegistryValue(k_regKeyOverlayName, false);
      IsShowOverlayLocationChecked = m_registryHelper.GetRegistryValue(k_regKeyOverlayLocation, false);
      IsShowOverlayAnalyticsChecked = m_registryHelper.GetRegistryValue(k_regKeyOverlayAnalytics, false);
    }

    /// <summary>
    /// Runs for every change the view reports. Only a path containing DetectionBoxEnable with a
    /// boolean value updates the device flag.
    /// </summary>
    private void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange) {
      if (path.Contains("DetectionBoxEnable")&&
          (value is IotaBool result)) {
        m_detectionBoxesEnabledOnDevice = result.Value;
        RaisePropertyChanged_(() => IsAnalyticsEnabled);
        // The checkbox stays checked only if export is allowed, it was already checked, and the
        // device reports true. For example, a device reporting false unchecks it, and that removes
        // the preview's Analytics bit.
        IsShowOverlayAnalyticsChecked = m_canExportAnalytics && m_showOverlayAnalytics && m_detectionBoxesEnabledOnDevice;
      }

      // Runs for every change, matching path or not.
      CheckAnalyticsAvailability_();
    }

    private void OpenDirectoryView_() {
      var clip = PreviewOptions?.GetReferenceClip();
      // With no clip, or no devices on it, any view opened earlier is left as it is.
      if (clip == null) {
        return;
      }

      if (!clip.Devices.Any()) {
          return;
      }

      if (m_directoryView != null) {
        m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
        m_directoryView.Dispose();
      }

      var device     = clip.Devices.FirstOrDefault();
      var deviceId   = device?.DeviceIdString;
      // Only the first device's setting is watched, whatever the number of devices on the clip.
      var paths      = new[] { $"Setup/Devices/{deviceId}/Analytics/DetectionBoxEnable" };
      var cluster    = device?.ToClusterGid;
      if (m_guiManager.SystemCatalog.GetCluster(cluster) == null) {
        return;
      }

      m_directoryView = new ReadOnlyDirectoryView(cluster);
      // The open callback does nothing; values arrive only through ValueChanged, which is
      // subscribed after Open.
      m_directoryView.Open(paths, (o, _) => {});
      m_directoryView.ValueChanged += OnDirectoryValueChanged_;
    }

    private void Reset_() {
      // Until the directory reports true again, IsAnalyticsEnabled is false unless the app
      // capability is present.
      m_detectionBoxesEnabledOnDevice = false;
      RaisePropertyChanged_(() => IsAnalyticsEnabled);
    }

    /// <summary>
    /// The preview toggles the flag in its own overlays, so other overlay bits stay as they are and
    /// the client settings' overlays it merges in are not stored.
    /// </summary>
    private void ToggleOverlays_(ImageOverlayTypes overlay, bool isAdded) {
      PreviewOptions?.ToggleOverlay(overlay, isAdded);
      RaisePropertyChanged_(() => Overlays);
    }

    private void UpdateAnalyticsActivityOverlay_() {
      ToggleOverlays_(ImageOverlayTypes.Analytics, IsShowOverlayAnalyticsChecked);
    }
  }
}
