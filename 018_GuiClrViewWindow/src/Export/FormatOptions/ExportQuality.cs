/*
 * Persists the export compression level. It is read from the registry at construction, with 0 cast
 * to Enums.Compression when no value is stored, and written back as a ushort on Save.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using App;
  using App.Helpers;

  public class ExportQuality : FormatOptionsBase, IExportQuality {
    private const string k_regKeyQuality = "ExportQuality";

    private Enums.Compression m_quality;

    public ExportQuality(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper) {
      GetDefault_();
    }

    public Enums.Compression Quality {
      get {
        return m_quality;
      }
      set {
        SetValue_(ref m_quality, value, () => Quality);
      }
    }

    public override void Save() {
      m_registryHelper?.SetRegistryValue(k_regKeyQuality, (ushort)Quality);
    }

    private void GetDefault_() {
      // The stored number is cast straight to the enum, so a value with no named member is kept as
      // is.
      Quality = (Enums.Compression)m_registryHelper.GetRegistryValue(k_regKeyQuality, 0);
    }
  }
}
