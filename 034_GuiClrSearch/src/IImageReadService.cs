/*
 * Reads an image file into bytes, bounded by a maximum size and using the given WPF BitmapEncoder.
 */
using System.Windows.Media.Imaging;

namespace GuiClr.Search
{
    public interface IImageReadService
    {
        byte[] Read(string fileName, int maxSize, BitmapEncoder bitmapEncoder);
    }
}
