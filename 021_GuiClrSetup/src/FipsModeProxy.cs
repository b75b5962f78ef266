/*
 * Pairs an integer FIPS mode with its localized label. The label is computed once in the
 * constructor, so Text cannot change afterwards.
 */
using EagleClr;

namespace GuiClr.Setup
{
    public class FipsModeProxy
    {
        public FipsModeProxy(int fipsMode)
        {
            Mode = fipsMode;
            Text = GetModeLocalizedString_();
        }

        public int Mode { get; }

        public string Text { get; }

        /// <summary>
        /// Get localized string for fipsMode. If not known what the user should see, return empty string.
        /// </summary>
        private string GetModeLocalizedString_()
        {
            // The integer is cast to FipsMode. Any value outside the three handled cases,
            // including undefined integers, yields an empty label.
            switch ((FipsMode)Mode)
            {
                case FipsMode.NonFips:
                    return Localization.GetString("SecuritySetupFipsOffLabel");
                case FipsMode.PreferFips:
                    return Localization.GetString("SecuritySetupFipsRelaxedLabel");
                case FipsMode.EnforceFips:
                    return Localization.GetString("SecuritySetupFipsStrictLabel");
                default:
                    return string.Empty;
            }
        }
    }
}
