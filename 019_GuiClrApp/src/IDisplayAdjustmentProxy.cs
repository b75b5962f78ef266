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
        RestoreFactorySettings = 0x08,
        // The names 029's image panel and display adjustments use: no options, the histogram, and the gamma, black and white controls as options of their own.
        None = 0,
        Histogram = ShowHistogram,
        GammaTrap = 0x10,
        BlackClip = 0x20,
        WhiteClip = 0x40,
        // The colour options of the display adjustments (018's client settings page).
        Color = GammaTrap | BlackClip | WhiteClip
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
