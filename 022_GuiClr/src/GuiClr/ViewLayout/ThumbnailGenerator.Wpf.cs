using System.Windows;
using System.Windows.Media;

namespace GuiClr.ViewLayout
{
    /// <summary>
    /// What the view panel's layout buttons show: a label and a picture of a layout's rows and
    /// columns, its cell borders in the grey of the older bitmap thumbnails.
    /// </summary>
    internal partial class ThumbnailGenerator
    {
        private const double k_thumbnailSize = 32;

        /// <summary>
        /// The plain layout picture, with no cells drawn (018 SelectPanelAction's jump-to-panel
        /// popup): the "ViewLayout" bitmap, or its copy in the resources folder.
        /// </summary>
        public static System.Drawing.Bitmap DefaultBitmap
        {
            get
            {
                System.Drawing.Bitmap bitmap;
                bool bCustomized;
                GuiClr.Base.Helpers.ResourceLoader.GetCustomizableBitmap("ViewLayout", out bitmap, out bCustomized);
                return bitmap;
            }
        }

        public static string CreateLabel(GuiClr.Layout layout)
        {
            return layout.Columns + "x" + layout.Rows;
        }

        public static ImageSource CreateImageSource(GuiClr.Layout layout)
        {
            var geometry = new GeometryGroup();
            geometry.Children.Add(new RectangleGeometry(new Rect(0, 0, k_thumbnailSize, k_thumbnailSize)));
            for (uint column = 1; column < layout.Columns; ++column)
            {
                double x = k_thumbnailSize * column / layout.Columns;
                geometry.Children.Add(new LineGeometry(new Point(x, 0), new Point(x, k_thumbnailSize)));
            }
            for (uint row = 1; row < layout.Rows; ++row)
            {
                double y = k_thumbnailSize * row / layout.Rows;
                geometry.Children.Add(new LineGeometry(new Point(0, y), new Point(k_thumbnailSize, y)));
            }

            var pen = new Pen(new SolidColorBrush(Color.FromRgb(124, 124, 124)), 1);
            var image = new DrawingImage(new GeometryDrawing(null, pen, geometry));
            image.Freeze();
            return image;
        }
    }
}
