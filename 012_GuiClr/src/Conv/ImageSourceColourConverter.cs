namespace GuiClr.Conv
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Globalization;

    using GuiClr.Utils;

    [ValueConversion(typeof(BitmapSource), typeof(BitmapSource))]
    public class ImageSourceColourConverter : SingletonConverter<ImageSourceColourConverter>, IValueConverter
    {
        //
        // Alpha-preserving colourisation converter.
        //
        // To use, pass in an image with an alpha layer (e.g. a png) and 
        // set the parameter of the converter to the colour you want to be
        // drawn in with the alpha preserved.
        //
        // E.g:  Converter="{StaticResource imageSourceColourConverter}" ConverterParameter="#FF707070"
        //
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // The test accepts any ImageSource, but the cast below needs a BitmapSource and throws
            // for other image types such as drawings.
            if (value == null || !(value is ImageSource) || parameter == null || !(parameter is String))
            {
                return null;
            }

            var inputBitmap = (BitmapSource)value;
            var col = (Color)ColorConverter.ConvertFromString((string)parameter);

            int width = inputBitmap.PixelWidth;
            int height = inputBitmap.PixelHeight;
            var rect = new Int32Rect(0, 0, width, height);
            int[] pixelData = new int[width * height];
            // Stride is width times four bytes, which assumes a 32-bit pixel format; the source is
            // converted to Bgra32 first so each pixel fits one int.
            new FormatConvertedBitmap(inputBitmap, PixelFormats.Bgra32, null, 0).CopyPixels(rect, pixelData, width * 4, 0);

            for (int h = 0; h < height; h++)
            {
                for (int w = 0; w < width; w++)
                {
                    Color origCol = ColourOps.IntToColour(pixelData[h * width + w]);
                    Color modColor = col;
                    // Only the alpha of each pixel survives, so the output is a flat silhouette in
                    // the parameter colour.
                    modColor.A = origCol.A;
                    pixelData[h * width + w] = ColourOps.ColourToInt(modColor);
                }
            }

            // The result is a fresh 96 DPI Bgra32 bitmap, so the source's own DPI is not carried
            // over.
            var outputBitmap = new WriteableBitmap(width, height, 96, 96, PixelFormats.Bgra32, null);
            outputBitmap.Lock();
            outputBitmap.WritePixels(rect, pixelData, width * 4, 0);
            outputBitmap.AddDirtyRect(rect);
            outputBitmap.Unlock();

            return outputBitmap;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
