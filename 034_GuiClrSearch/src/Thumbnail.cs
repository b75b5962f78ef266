using System;
using System.Windows.Media;

using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// One frame of the thumbnail search: the image a request brought back, the time of that
    /// frame, the request it answered and its place in the order the images arrived.
    /// </summary>
    public class Thumbnail : ProxyBase
    {
        private uint m_imageWidth;
        private uint m_imageHeight;

        public Thumbnail(RequestImage requestImage, int index)
        {
            Image = requestImage.bitmapSource;
            Timestamp = requestImage.time;
            RequestIndex = requestImage.index;
            Index = index;
        }

        public ImageSource Image { get; }

        public DateTime Timestamp { get; }

        public uint RequestIndex { get; }

        public int Index { get; }

        /// <summary>
        /// The label of the thumbnail's timeline marker: its number in arrival order, from 1.
        /// </summary>
        public string MarkerText => (Index + 1).ToString();

        public uint ImageWidth
        {
            get { return m_imageWidth; }
            set { SetValue_(ref m_imageWidth, value, () => ImageWidth); }
        }

        public uint ImageHeight
        {
            get { return m_imageHeight; }
            set { SetValue_(ref m_imageHeight, value, () => ImageHeight); }
        }
    }
}
