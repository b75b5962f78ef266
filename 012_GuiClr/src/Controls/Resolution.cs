/*
 * Holds an immutable width and height with the aspect ratio computed once; a zero height yields
 * ratio 0 instead of dividing.
 */
using System.Windows;

namespace GuiClr.Controls
{
    public struct Resolution
    {
        public Resolution(double width, double height)
        {
            m_width = width;
            m_height = height;
            m_aspectRatio = (height == 0) ? 0 : m_width / m_height;
        }
        /// <summary>
        /// The int casts truncate, so a width of 1920.7 becomes 1920.
        /// </summary>
        public Resolution(Size resolution)
            : this((int)resolution.Width, (int)resolution.Height)
        { }

        public double Width { get { return m_width; } }
        public double Height { get { return m_height; } }
        public double AspectRatio { get { return m_aspectRatio; } }
        public Size ToSize() { return new Size(m_width, m_height); }

        double m_width;
        double m_height;
        double m_aspectRatio;
    }

}
