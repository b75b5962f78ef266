/*
 * A XAML bounding-box visual whose Size setter also sets its Width and Height. Its Color comes
 * from the UmdBoundingBoxColor config item, falling back to a cyan hex value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ConfigItems = EagleClr.ConfigItems;


namespace GuiClr.ImagePanel
{
    public partial class BoundingBox
    {
        public BoundingBox()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty RectProperty =
            DependencyProperty.Register(@"Size", typeof(Size), typeof(BoundingBox),
                new UIPropertyMetadata(default(Size)));

        public Size Size
        {
            get { return (Size)GetValue(RectProperty); }
            // Height and Width follow Size only when the CLR setter runs, not when the dependency
            // property is set directly.
            set
            {
                SetValue(RectProperty, value);
                Height = Size.Height;
                Width = Size.Width;
            }
        }

        /// <summary>
        /// The colour is read and parsed on every get, so a config change shows up on the next
        /// read.
        /// </summary>
        public Color Color =>
            (Color)ColorConverter.ConvertFromString(
                ConfigItems.GetStringConfigItem("GuiClr", "UmdBoundingBoxColor",
                    k_boundingBoxColor));

        private string k_boundingBoxColor = "#00fff2";
    }
}
