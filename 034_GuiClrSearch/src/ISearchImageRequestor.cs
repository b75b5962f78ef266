/*
 * Loads search images: thumbnails as ImageSource for a device, time and region, full image
 * requests, and cancellation of pending requests.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.App.Search;

namespace GuiClr.Search
{
    public interface ISearchImageRequestor : IDisposable
    {
        IImageRequestVC ImageRequestVC { get; }

        Task CancelRequestsAsync();

        Task<ImageSource> LoadThumbnailAsync(DeviceGid device, DateTime timestamp, IRoiGeometry roi);
        

        void LoadImage(IImageRequest result);
    }
}
