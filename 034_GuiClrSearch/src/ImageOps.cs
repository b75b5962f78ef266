using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GuiClr.App
{
    /// <summary>
    /// Image files a user picks (an image to search by, faces for a watch list).
    /// </summary>
    public static class ImageOps
    {
        /// <summary>
        /// Loads the image in the file, scaled down so that neither side is longer than maxSize
        /// pixels (the aspect ratio is kept); a maxSize of zero or less keeps its size. A file that
        /// holds no image throws.
        /// </summary>
        public static BitmapSource LoadImageFromFile(string fileName, int maxSize)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.UriSource = new Uri(Path.GetFullPath(fileName));
            image.EndInit();

            BitmapSource loaded = image;
            int longestSide = Math.Max(image.PixelWidth, image.PixelHeight);
            if (maxSize > 0 && longestSide > maxSize)
            {
                double scale = (double)maxSize / longestSide;
                loaded = new TransformedBitmap(image, new ScaleTransform(scale, scale));
            }
            loaded.Freeze();
            return loaded;
        }
    }
}
