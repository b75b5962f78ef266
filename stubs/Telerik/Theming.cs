// Stand-in for Telerik UI for WPF's theme palette and UI automation switch (not served): 019's
// ThemeManager copies the skin's colours into the palette and GuiManager turns automation peers off.
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Office2016Palette
{
    /// <summary>The colours, font and corner radii that the controls' theme draws with.</summary>
    public static class Palette
    {
        public static Color AccentColor { get; set; }
        public static Color AccentFocusedColor { get; set; }
        public static Color AccentMouseOverColor { get; set; }
        public static Color AccentPressedColor { get; set; }
        public static Color AlternativeColor { get; set; }
        public static Color BasicColor { get; set; }
        public static Color ComplementaryColor { get; set; }
        public static Color IconColor { get; set; }
        public static Color MainColor { get; set; }
        public static Color MarkerColor { get; set; }
        public static Color MarkerInvertedColor { get; set; }
        public static Color MouseOverColor { get; set; }
        public static Color PressedColor { get; set; }
        public static Color PrimaryColor { get; set; }
        public static Color SelectedColor { get; set; }
        public static Color ValidationColor { get; set; }
        public static FontFamily FontFamily { get; set; }
        public static CornerRadius CornerRadius { get; set; }
        public static CornerRadius CornerRadiusBottom { get; set; }
        public static CornerRadius CornerRadiusLeft { get; set; }
        public static CornerRadius CornerRadiusRight { get; set; }
        public static CornerRadius CornerRadiusTop { get; set; }
    }
}

namespace Telerik.Windows.Automation.Peers
{
    public enum AutomationMode
    {
        Advanced,
        Basic,
        Disabled,
    }

    public static class AutomationManager
    {
        public static AutomationMode AutomationMode { get; set; } = AutomationMode.Advanced;
    }
}
