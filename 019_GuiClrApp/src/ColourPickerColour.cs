/*
 * Describes one colour choice in a colour picker: a brush made from the colour, its tooltip text
 * and whether it is selected, each setter going through ProxyBase's SetValue_ with a lambda naming
 * the property.
 */
using System.Windows.Media;

namespace GuiClr.App
{
    public class ColourPickerColour : ProxyBase
    {
        public SolidColorBrush Value
        {
            get => m_colour;
            set => SetValue_(ref m_colour, value, () => Value);
        }

        public string Text
        {
            get => m_text;
            set => SetValue_(ref m_text, value, () => Text);
        }

        public bool IsSelected
        {
            get => m_bSelected;
            set => SetValue_(ref m_bSelected, value, () => IsSelected);
        }

        /// <summary>
        /// The constructor writes the fields directly rather than through the setters, and wraps
        /// the given Color in a new SolidColorBrush; the selection flag defaults to false.
        /// </summary>
        public ColourPickerColour(Color color, string tooltip, bool bSelected = false)
        {
            m_colour = new SolidColorBrush(color);
            m_text = tooltip;
            m_bSelected = bSelected;
        }

        private SolidColorBrush m_colour;
        private string          m_text;
        private bool            m_bSelected;
    }
}
