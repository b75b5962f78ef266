/*
 * Pairs an opacity with a fill color as a mutable value type, so every copy carries its own
 * values.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using System.Numerics;

namespace GuiClr.ImagePanel
{
    public struct PathVisual
    {
        public double Opacity;

        public Color FillColor;

        public PathVisual( double opacity, Color fillColor )
        {
            this.Opacity = opacity;

            this.FillColor = fillColor;
        }
    }
}
