/*
 * Fetches face watch list images through the global manager and creates request objects. All
 * requests made by one instance share one semaphore, which caps how many fetch at once.
 */
using GuiClr.App;

namespace GuiClr.Setup
{
    public class WatchListImageService : IWatchListImageService
    {
        public void GetImage(FaceGid faceGid, GetFaceImageHandler getFaceImageHandler)
        {
            GuiManager.Instance.FaceWatchListManager.GetFaceWatchListImage(faceGid, getFaceImageHandler);
        }

        public IWatchListImageServiceRequest MakeRequest(FaceGid faceGid, GetFaceImageHandler getFaceImageHandler)
        {
            return new WatchListImageServiceRequest(faceGid, getFaceImageHandler, m_semaphore, this);
        }

        private readonly SemaphoreShim m_semaphore = new SemaphoreShim(0xA, 0xA);
    }
}
