// Stand-in for Telerik UI for WPF's RadBitmap (not served): 018 draws a dragged diagram shape to a bitmap.
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Telerik.Windows.Media.Imaging
{
    public class RadBitmap
    {
        public RadBitmap(FrameworkElement element)
        {
            var bitmap = new RenderTargetBitmap(
                System.Math.Max(1, (int)element.ActualWidth), System.Math.Max(1, (int)element.ActualHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(element);
            Bitmap = bitmap;
        }

        public BitmapSource Bitmap { get; }
    }
}
