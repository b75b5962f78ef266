using GuiClr.WpfBase.Enums;
using System;

namespace GuiClr.App.Theme
{
    /// <summary>
    /// Interface for managing application skins/themes.
    /// </summary>
    public interface IThemeManager
    {
        /// <summary>
        /// Setting this raises ThemeChanged.
        /// </summary>
        Skin SelectedSkin { get; set; }

        event EventHandler ThemeChanged;
    }
}
