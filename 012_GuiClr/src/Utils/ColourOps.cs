using System.Windows.Media;

namespace GuiClr.Utils
{
    /// <summary>
    /// Colour conversions: 32-bit BGRA pixels, brushes and colour text.
    /// </summary>
    public static class ColourOps
    {
        /// <summary>The colour of a Bgra32 pixel read as one int (alpha in the high byte).</summary>
        public static Color IntToColour(int pixel)
        {
            return Color.FromArgb((byte)(pixel >> 24), (byte)(pixel >> 16), (byte)(pixel >> 8), (byte)pixel);
        }

        /// <summary>The Bgra32 pixel of a colour as one int; IntToColour reverses it.</summary>
        public static int ColourToInt(Color colour)
        {
            return (colour.A << 24) | (colour.R << 16) | (colour.G << 8) | colour.B;
        }

        public static System.Drawing.Color SolidColorBrushToColor(SolidColorBrush brush)
        {
            Color colour = brush.Color;
            return System.Drawing.Color.FromArgb(colour.A, colour.R, colour.G, colour.B);
        }

        /// <summary>
        /// Parses colour text ("#RRGGBB", "#AARRGGBB" or a colour name); leaves the colour as it
        /// is and returns false when the text is empty or not a colour.
        /// </summary>
        public static bool TryParse(string text, ref Color colour)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            try
            {
                colour = (Color)ColorConverter.ConvertFromString(text.Trim());
                return true;
            }
            catch (System.FormatException)
            {
                return false;
            }
        }
    }
}
