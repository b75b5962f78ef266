using System;

namespace GuiClr.App
{
    /// <summary>
    /// Flags, so the options can be combined; there is no zero member.
    /// </summary>
    [Flags]
    public enum DisplayAdjustmentOptions
    {
        ShowHistogram = 0x01,
        RestoreDefaults = 0x02,
        SaveDefaults = 0x04,
        RestoreFactorySettings = 0x08
    }

    /// <summary>
    /// Adjusts black level, white level and gamma for display, with auto-contrast.
    /// </summary>
    public interface IDisplayAdjustmentProxy : IDisposable
    {
        string AutoContrastToolTipText { get; }
        float BlackLevel { get; set; }
        bool EnableAutoContrast { get; set; }
        float Gamma { get; set; }
        DisplayAdjustmentOptions Options { get; set; }
        bool ShowAutoContrastBox { get; set; }
        float WhiteLevel { get; set; }

        void Reset();
        void RestoreFactorySettings();
        void SetAsDefaults();
    }
}
