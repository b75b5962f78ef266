/*
 * Abstract icon that paints its TemperatureText as bold white text of size 13 beside the box, on
 * top of whatever BoundingBoxIcon draws, with the shared drop-shadow effect applied to the whole
 * element.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace GuiClr.ImagePanel.Analytics
{
    public abstract class BoundingBoxTemperatureIcon : BoundingBoxIcon
    {
        public BoundingBoxTemperatureIcon()
            : base()
        {
            // The font family is read once, at construction, from the inherited TextElement value,
            // so later font changes are not picked up.
            m_typeFace = new Typeface(TextElement.GetFontFamily(this), FontStyles.Normal, FontWeights.Bold, FontStretches.Normal);
            // FindResource throws when the key is missing, so the resource must be reachable at
            // construction.
            this.Effect = FindResource("DropShadowEffect") as Effect;
        }

        public string TemperatureText
        {
            get { return (string)GetValue(TemperatureTextProperty); }
            set { SetValue(TemperatureTextProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // draw icon
            var text = new FormattedText(TemperatureText,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                m_typeFace,
                ms_fontSize,
                Brushes.White,
                (float)VisualTreeHelper.GetDpi(this).PixelsPerDip)
            {
                Trimming = TextTrimming.None
            };
            // The text's top-left corner is placed at the box's top-right corner, so the text
            // starts just right of the box. FormattedText refuses a null string, so
            // TemperatureText must be set before the icon renders.
            drawingContext.DrawText(text, new Point(Box.Right, Box.Top));
        }

        private readonly Typeface m_typeFace;
        private static readonly double ms_fontSize = 13;
        /// <summary>
        /// There is no change callback, so new text shows only after something else triggers a
        /// render.
        /// </summary>
        public static readonly DependencyProperty TemperatureTextProperty = DependencyProperty.Register("TemperatureText",
                typeof(string),
                typeof(BoundingBoxTemperatureIcon),
                    new UIPropertyMetadata(null)
                );
    }
}
