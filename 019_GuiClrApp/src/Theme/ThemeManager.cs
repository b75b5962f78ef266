/*
 * Applies one of two skins to the application's resources at run time and keeps the Telerik
 * Office2016 palette in step with them. The constructor loads the light and dark resource
 * dictionaries through the skin loader, reads the saved skin from the client settings and applies
 * it. Applying a skin swaps the merged dictionaries, copies colours, font and corner radii from
 * the now-active resources into Palette, then asks the active window to redraw its tab. Setting
 * SelectedSkin stores the choice in the client settings, applies it again and raises ThemeChanged.
 */
using Telerik.Windows.Controls.Office2016Palette;

using GuiClr.WpfBase.Colors;
using GuiClr.WpfBase.Enums;
using System.Windows;
using System.Windows.Media;
using System;

namespace GuiClr.App.Theme
{
    /// <summary>
    /// Manages the application skin resources in code to have more control over modifying them at runtime.
    /// </summary>
    public class ThemeManager : IThemeManager
    {
        private Skin m_selectedSkin;
        private ISkinResourceLoader m_skinResourceLoader;
        private IApplicationWrapper m_currentApplication;

        /// <summary>
        /// Binds to Application.Current, so this overload needs a running WPF Application.
        /// </summary>
        public ThemeManager():this(new ApplicationWrapper(Application.Current), new SkinResourceLoader()) { }

        public ThemeManager(IApplicationWrapper application, ISkinResourceLoader skinResourceLoader = null)
        {
            // A null loader falls back to a new SkinResourceLoader, so callers of the second
            // overload can leave it out.
            m_skinResourceLoader = skinResourceLoader ?? new SkinResourceLoader();
            m_currentApplication = application;

            // Order matters: the dictionaries and the skin choice must both be loaded before
            // SetCurrentSkin_ adds one of them to the application resources.
            LoadSkinResourceDictionaries_();
            LoadSelectedSkinFromSettings_();
            SetCurrentSkin_();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so LoadSkinResourceDictionaries_
        /// replaces the empty light and dark dictionaries created here.
        /// </summary>
        private ResourceDictionary m_darkSkinColors = new ResourceDictionary();
        private ResourceDictionary m_debugSkinColors = new ResourceDictionary();
        private ResourceDictionary m_lightSkinColors = new ResourceDictionary();
         /// <summary>
         /// The following properties exist to provide two-way bindability of themes.
         /// </summary>
        public Skin SelectedSkin
        {
            get { return m_selectedSkin; }
            set
            {
                // Assigning the current skin again does nothing: no setting is saved, nothing is
                // reapplied and no event is raised.
                if (m_selectedSkin == value)
                    return;

                m_selectedSkin = value;

                GuiManager.Instance.ClientSettingsManager.SelectedSkin = value;

                SetCurrentSkin_();
                // ThemeChanged passes null event args, so handlers should rely only on the sender.
                ThemeChanged?.Invoke(this, null);
            }
        }

        public event EventHandler ThemeChanged;

        private void LoadSelectedSkinFromSettings_()
        {
            // Only DARK or LIGHT are accepted from the settings; any other stored value falls
            // through to LIGHT.
            if (GuiManager.Instance.ClientSettingsManager.SelectedSkin == Skin.DARK
                || GuiManager.Instance.ClientSettingsManager.SelectedSkin == Skin.LIGHT)
            {
                m_selectedSkin = GuiManager.Instance.ClientSettingsManager.SelectedSkin;
                return;
            }

            // Default to "Light"
            m_selectedSkin = Skin.LIGHT;
        }

        private void LoadSkinResourceDictionaries_()
        {
            m_lightSkinColors = m_skinResourceLoader.GetSkinResourceDictionary(Skin.LIGHT);
            m_darkSkinColors = m_skinResourceLoader.GetSkinResourceDictionary(Skin.DARK);
        }

        private void SetCurrentSkin_()
        {
            // See https://msdn.microsoft.com/en-us/library/system.windows.freezable.isfrozen(v=vs.100).aspx?f=255&MSPPError=-2147217396 for explanation on why I am adding merged dictionaries
            m_currentApplication.Resources.BeginInit();
            // Clear drops every merged dictionary of the application, not only the previous skin,
            // so the chosen skin dictionary ends up as the only merged dictionary.
            m_currentApplication.Resources.MergedDictionaries.Clear();

            switch (m_selectedSkin)
            {
                case Skin.LIGHT:
                    m_currentApplication.Resources.MergedDictionaries.Add(m_lightSkinColors);
                    break;
                case Skin.DARK:
                    m_currentApplication.Resources.MergedDictionaries.Add(m_darkSkinColors);
                    break;
                // Any skin other than DARK renders with the light dictionary.
                default:
                    m_currentApplication.Resources.MergedDictionaries.Add(m_lightSkinColors);
                    break;
            }

            m_currentApplication.Resources.EndInit();

            // Palette is set after EndInit because its values are looked up in the dictionary that
            // was just merged; before the swap they would come from the old skin.
            SetTelerikPaletteColors_();

            // When there is no active window, the redraw is skipped.
            GuiManager.Instance.ActiveWindow?.RedrawTabInView();
        }

        // This is behaviour that we'd like to avoid but there isn't currently a cleaner solution that I can find.
        private void SetTelerikPaletteColors_()
        {
            // Set AccentColors
            Palette.AccentColor = m_currentApplication.TryFindResource<Color>("TelerikAccentColor");
            // Each lookup goes through TryFindResource<T>, whose cast throws on a missing key when
            // T is a value type such as Color or CornerRadius. Every key named here must therefore
            // be found in the application resources under every skin.
            Palette.AccentFocusedColor = m_currentApplication.TryFindResource<Color>("TelerikAccentFocusedColor");
            Palette.AccentMouseOverColor = m_currentApplication.TryFindResource<Color>("TelerikAccentMouseOverColor");
            Palette.AccentPressedColor = m_currentApplication.TryFindResource<Color>("TelerikAccentPressedColor");

            // Set Colors
            Palette.AlternativeColor = m_currentApplication.TryFindResource<Color>("TelerikAlternativeColor");
            Palette.BasicColor = m_currentApplication.TryFindResource<Color>("TelerikBasicColor");
            Palette.ComplementaryColor = m_currentApplication.TryFindResource<Color>("TelerikComplementaryColor");
            Palette.IconColor = m_currentApplication.TryFindResource<Color>("TelerikIconColor");
            Palette.MainColor = m_currentApplication.TryFindResource<Color>("TelerikMainColor");
            Palette.MarkerColor = m_currentApplication.TryFindResource<Color>("TelerikMarkerColor");
            Palette.MarkerInvertedColor = m_currentApplication.TryFindResource<Color>("TelerikMarkerInvertedColor");
            Palette.MouseOverColor = m_currentApplication.TryFindResource<Color>("TelerikMouseOverColor");
            Palette.PressedColor = m_currentApplication.TryFindResource<Color>("TelerikPressedColor");
            Palette.PrimaryColor = m_currentApplication.TryFindResource<Color>("TelerikPrimaryColor");
            Palette.SelectedColor = m_currentApplication.TryFindResource<Color>("TelerikSelectedColor");
            Palette.ValidationColor = m_currentApplication.TryFindResource<Color>("TelerikValidationColor");

            // Set Font
            Palette.FontFamily = m_currentApplication.TryFindResource<FontFamily>("GlobalFontFamily");

            // Set Corner Radius Values
            Palette.CornerRadius = m_currentApplication.TryFindResource<CornerRadius>("TelerikGlobalCornerRadius");
            Palette.CornerRadiusBottom = m_currentApplication.TryFindResource<CornerRadius>("TelerikGlobalCornerRadiusBottom");
            Palette.CornerRadiusLeft = m_currentApplication.TryFindResource<CornerRadius>("TelerikGlobalCornerRadiusLeft");
            Palette.CornerRadiusRight = m_currentApplication.TryFindResource<CornerRadius>("TelerikGlobalCornerRadiusRight");
            Palette.CornerRadiusTop = m_currentApplication.TryFindResource<CornerRadius>("TelerikGlobalCornerRadiusTop");
        }
    }
}
