using System.IO;
using System.Windows.Media.Imaging;

using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
    public class ImageReadService : IImageReadService
    {
        /// <summary>
        /// Loads the file limited by maxSize and re-encodes it with the given encoder. Frames are
        /// added to the caller's encoder, so a reused encoder keeps earlier frames.
        /// </summary>
        public byte[] Read(string fileName, int maxSize, BitmapEncoder bitmapEncoder)
        {
            using(var ms = new MemoryStream())
            {
                bitmapEncoder.Frames.Add(BitmapFrame.Create(ImageOps.LoadImageFromFile(fileName, maxSize)));
                bitmapEncoder.Save(ms);

                return ms.ToArray();
            }
        }
    }
}
