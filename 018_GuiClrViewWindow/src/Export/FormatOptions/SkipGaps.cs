/*
 * Persists the skip-gaps checkbox. It is loaded at construction with a default of true and written
 * back on Save.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using App;
  using App.Helpers;

  public class SkipGaps : FormatOptionsBase {
    private const string k_regKeySkipGaps = "ExportSkipGaps";

    private bool m_isChecked;

    public SkipGaps(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper) {
      SetDefaults_();
    }

    public bool IsChecked {
      get {
        return m_isChecked;
      }
      set {
        SetValue_(ref m_isChecked, value, () => IsChecked);
      }
    }

    public override void Save() {
      // Writes the backing field, which always holds the same value as IsChecked.
      m_registryHelper.SetRegistryValue(k_regKeySkipGaps, m_isChecked);
    }

    private void SetDefaults_() {
      IsChecked = m_registryHelper.GetRegistryValue(k_regKeySkipGaps, true);
    }
  }
}
