/*
 * Describes requests for a device image at a timestamp, built up in steps: a plain request, one
 * limited to a region of interest, and an LPR variant that adds a padding percentage. A requestor
 * is a region request that can load and unload its image and be disposed. The factory builds a
 * requestor either from a time, a device and a region, or from a focus-attention snapshot event.
 */
using GuiClr.App.FocusAttention;
using System;
using System.Windows.Media;

namespace GuiClr.App.Search
{
    public interface IImageRequest
    {
        DeviceGid DeviceId { get; }

        bool ImageLoadFailed { set; }
        bool IsInView { get; }
        bool ShowFailThumbnailLoading { get; }
        
        DateTime Timestamp { get; }
        ImageSource Image { get; set; }
    }

    public interface IRoiImageRequest : IImageRequest
    {
        IRoiGeometry Roi { get; }
    }

    public interface ILprImageRequest : IRoiImageRequest
    {
        double PaddingPercent { get; }
    }

    public interface IRoiImageRequestor : IRoiImageRequest, IDisposable
    {
        void Load();
        void Unload();
    }

    public interface IRoiImageRequestorFactory
    {
        IRoiImageRequestor Create(DateTime dateTime, DeviceGid deviceId, IRoiGeometry roi);
        IRoiImageRequestor Create(IFocusAttentionSnapshotEvent snapshotEvent);
    }
}
