/*
 * Holds the number of images to export, loaded from the registry (default 1) and saved back on
 * Save. A count of exactly 1 turns on single-frame mode, and every assignment of the mode notifies
 * attached observers of a snapshot-mode update.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using App;
  using App.Helpers;

  public class ImageCount : FormatOptionsBase {
    private const string k_regKeyImageCount = "ExportImageCount";

    private int  m_count;
    private bool m_isSingleFrameMode;

    public ImageCount(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper) {
      GetDefaults_();
    }

    public int Value {
      get { return m_count; }
      set {
        SetValue_(ref m_count, value, () => Value);
        // For example, 1 gives true and 5 gives false. The mode setter notifies observers even
        // when the mode is unchanged.
        IsSingleFrameMode = (value == 1);
      }
    }

    public bool IsSingleFrameMode {
      get { return m_isSingleFrameMode; }
      set {
        SetValue_(ref m_isSingleFrameMode, value, () => IsSingleFrameMode);
        NotifySnapshotModeUpdated();
      }
    }

    public override void Save() {
      m_registryHelper?.SetRegistryValue(k_regKeyImageCount, Value);
    }

    private void GetDefaults_() {
      Value = m_registryHelper.GetRegistryValue(k_regKeyImageCount, 1);
    }
  }
}
