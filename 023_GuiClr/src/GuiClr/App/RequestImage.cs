using System;
using System.Windows.Media.Imaging;

namespace GuiClr.App
{
    /// <summary>
    /// One image that an image request produced: the request's index, the frame's time and the
    /// image, which is null when none could be made.
    /// </summary>
    public class RequestImage
    {
        public uint index;
        public DateTime time;
        public BitmapSource bitmapSource;
    }
}
