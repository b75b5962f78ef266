/*
 * Base for result items: main and face images, load failure flags, and disposal.
 */
using System;
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
    public interface IBaseResultItem : IDisposable
    {
        bool ShowFailThumbnailLoading { get; }
        bool ImageLoadFailed { get; set; }
        ImageSource FaceImage { get; set; }
        ImageSource Image { get; set; }
        bool HasImage { get; }
    }
}
