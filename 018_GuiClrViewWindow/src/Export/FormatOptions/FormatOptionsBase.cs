/*
 * Base for export format options. It supplies the GUI manager and registry helper, falling back to
 * the singleton and a new helper when none are passed. It registers itself as a preview observer
 * when the preview options support observers, and turns preview notifications into protected
 * virtual hooks for subclasses. It keeps its own observer set for snapshot-mode and input-ROI
 * notices. Dispose detaches everything and nulls the shared references, so a subclass must release
 * its own state before calling base.Dispose.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using App;
  using App.Clips;
  using App.Export.Preview;
  using App.Helpers;
  using Preview;
  using System.Collections.Generic;

  public abstract class FormatOptionsBase : ProxyBase, IFormatOptions, IPreviewObserver, IFormatOptionObservable {
    protected IGuiManagerBase        m_guiManager;
    protected IRegistryHelper        m_registryHelper;
    /// <summary>
    /// A set, so attaching the same observer twice still notifies it once.
    /// </summary>
    private   HashSet<IFormatOptionObserver> m_observers;

    /// <summary>
    /// Options built through this constructor have no preview, so AttachToPreview does nothing for
    /// them.
    /// </summary>
    protected FormatOptionsBase(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : this(null, guiManager, registryHelper) { }

    protected FormatOptionsBase(IPreviewOptions previewOptions, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) {
      m_guiManager = guiManager ?? GuiManager.Instance;
      m_registryHelper = registryHelper ?? new RegistryHelperDeprecated();
      m_observers = new HashSet<IFormatOptionObserver>();

      PreviewOptions = previewOptions;

      // Subclass constructors run after this, so the helpers and PreviewOptions are ready when
      // they load defaults.
      AttachToPreview();
    }

    public IPreviewOptions PreviewOptions { get; private set; }

    public virtual void Dispose() {
      DetachFromPreview();
      m_observers.Clear();
      PreviewOptions = null;
      m_guiManager = null;
      m_registryHelper = null;
    }

    /// <summary>
    /// Clip changes and device changes both end up in OnDevicesChanged_.
    /// </summary>
    public virtual void OnClipChanged(IExportClip clip) {
      OnDevicesChanged_();
    }

    public void OnDeviceChanged() {
      OnDevicesChanged_();
    }

    public virtual void Save() {
    }

    protected virtual void OnDevicesChanged_() {
    }

    protected virtual void OnDisplayResolutionChanged_() {
    }

    protected virtual void OnInputRoiChanged_() {
    }

    protected virtual void OnPanelRoiUpdated_() {
    }

    protected virtual void OnRotationChanged_() {
    }

    public void Attach(IFormatOptionObserver observer) {
      m_observers.Add(observer);
    }

    public void Detach(IFormatOptionObserver observer) {
      m_observers.Remove(observer);
    }

    public void NotifySnapshotModeUpdated() {
      foreach (var observer in m_observers) {
        observer.SnapshotModeUpdate();
      }
    }

    public void NotifyInputRoiUpdated() {
      foreach (var observer in m_observers) {
        observer.InputRoiUpdate();
      }
    }

    public void AttachToPreview() {
      if (PreviewOptions is IPreviewObservable subject) {
        subject.Attach(this);
      }
    }

    public void DetachFromPreview() {
      if (PreviewOptions is IPreviewObservable subject) {
        subject.Detach(this);
      }
    }

    public void DisplayResolutionUpdated() {
      OnDisplayResolutionChanged_();
    }

    public void InputRoiChanged() {
      // Attached observers hear about the ROI change before the subclass hook runs.
      NotifyInputRoiUpdated();
      OnInputRoiChanged_();
    }

    public void PanelRoiChanged() {
      OnPanelRoiUpdated_();
    }

    public void RotationUpdated() {
      OnRotationChanged_();
    }
  }
}
