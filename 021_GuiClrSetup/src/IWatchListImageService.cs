/*
 * Requests watch-list face images by FaceGid with a handler, either directly or through a request
 * object.
 */
using GuiClr.App;

namespace GuiClr.Setup
{
    public interface IWatchListImageService
    {
        IWatchListImageServiceRequest MakeRequest(FaceGid faceGid, GetFaceImageHandler getFaceImageHandler);
        void GetImage(FaceGid faceGid, GetFaceImageHandler getFaceImageHandler);
    }
}
