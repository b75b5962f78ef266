// Stand-in for the native client engine's still-image requests (GuiClr.App.ImageRequestVC; the
// engine is a host program that is not rebuilt here; see README). The engine fetched one frame of
// a device, live or recorded, and decoded it. This stand-in has no video source: each request is
// answered, in order, with the requested time and index and no bitmap, which callers show as
// "no image" (DeviceImagePreviewPopup shows its disconnected template).
using System;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public class ImageRequestVC : Owl.apl, IImageRequestVC
    {
        private bool m_bBusy;

        public ImageRequestVC()
        {
        }

        /// <summary>
        /// What the engine did with the flag is not known on this side; the stand-in ignores it.
        /// </summary>
        public ImageRequestVC(bool bFlag)
        {
        }

        public bool IsBusy
        {
            get { return m_bBusy; }
        }

        public event BoolHandler Busy;

        public void RequestImage(BitmapSourceHandler bitmapHandler, DeviceGid device, uint width, uint height, [Optional] DateTime time, [Optional] DateTime minTime, [Optional] DateTime maxTime, [Optional] DateTime timeTol, [Optional] bool bLive, [Optional] bool bResolveDependentFrames, [Optional] bool bAspectCorrected, [Optional] IRoiGeometry roi, [Optional] uint requestId)
        {
            SetBusy_(true);
            bitmapHandler?.Invoke(new RequestImage { index = requestId, time = bLive ? DateTime.Now : time, bitmapSource = null });
            SetBusy_(false);
        }

        public void CancelRequests()
        {
            SetBusy_(false);
        }

        private void SetBusy_(bool bBusy)
        {
            if (m_bBusy == bBusy)
                return;
            m_bBusy = bBusy;
            Busy?.Invoke(bBusy);
        }
    }
}
