using System;
using System.Drawing;

namespace GuiClr.Base
{
    /// <summary>
    /// Colours of the GuiClr look, taken from the system colours (ColourHelper.GetSystemColour).
    /// </summary>
    public enum SystemColour_t
    {
        SelectionBackgroundFocus,
        SelectionBackgroundPassive,
        SelectionBorderFocus,
        SelectionBorderPassive,
        SelectionTextFocus,
        SelectionTextPassive,
        DockDark,
    }
}

namespace GuiClr.Base.Helpers
{
    /// <summary>
    /// Colour arithmetic of the drawing helpers.
    /// </summary>
    public static class ColourHelper
    {
        /// <summary>
        /// Scales the red, green and blue parts by factor (above 1 lightens, below 1 darkens),
        /// clamped to 0..255; alpha is kept.
        /// </summary>
        public static Color AdjustColour(ref Color colour, double factor)
        {
            return Color.FromArgb(colour.A, Clamp_(colour.R * factor), Clamp_(colour.G * factor), Clamp_(colour.B * factor));
        }

        /// <summary>
        /// Blends second into first: factor 0 gives first, 1 gives second; first's alpha is kept.
        /// </summary>
        public static Color MixColours(ref Color first, ref Color second, double factor)
        {
            return Color.FromArgb(first.A,
                                  Clamp_(first.R + (second.R - first.R) * factor),
                                  Clamp_(first.G + (second.G - first.G) * factor),
                                  Clamp_(first.B + (second.B - first.B) * factor));
        }

        /// <summary>
        /// The system colour a GuiClr colour id stands for.
        /// </summary>
        public static Color GetSystemColour(SystemColour_t id)
        {
            switch (id)
            {
                case SystemColour_t.SelectionBackgroundFocus:   return SystemColors.ActiveCaption;
                case SystemColour_t.SelectionBackgroundPassive: return SystemColors.InactiveCaption;
                case SystemColour_t.SelectionBorderFocus:       return SystemColors.GradientActiveCaption;
                case SystemColour_t.SelectionBorderPassive:     return SystemColors.GradientInactiveCaption;
                case SystemColour_t.SelectionTextFocus:         return SystemColors.ActiveCaptionText;
                case SystemColour_t.SelectionTextPassive:       return SystemColors.InactiveCaptionText;
                default:                                        return SystemColors.ControlDark;
            }
        }

        private static int Clamp_(double value)
        {
            return (int)Math.Max(0.0, Math.Min(255.0, Math.Round(value)));
        }
    }
}
