// Stand-in for the native client engine's image requests behind GuiClr.App.ImageRequestVC (the
// engine is a host program that is not rebuilt here; see README). The engine decoded a frame of a
// camera's recorded or live video at the requested time and size; with no video here, each request
// is answered at once with its index and time and a blank placeholder image of the requested size.
using System;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GuiClr.App
{
    public class ImageRequestVC : IImageRequestVC, IDisposable
    {
        private int m_refCount;
        private int m_pendingRequests;

        public ImageRequestVC() : this(false)
        {
        }

        /// <summary>
        /// The engine could keep several requests in flight; here each is answered as it is made,
        /// so one or many makes no difference.
        /// </summary>
        public ImageRequestVC(bool bMultipleRequests)
        {
        }

        public event BoolHandler Busy;

        public bool IsBusy
        {
            get { return m_pendingRequests > 0; }
        }

        public bool IsValid
        {
            get { return m_refCount > 0; }
        }

        public int IncreaseRefCount()
        {
            return ++m_refCount;
        }

        public void DecreaseRefCount()
        {
            if (--m_refCount <= 0)
                Dispose();
        }

        public void RequestImage(BitmapSourceHandler bitmapHandler, DeviceGid device, uint width, uint height, [Optional] DateTime time,
            [Optional] DateTime minTime, [Optional] DateTime maxTime, [Optional] DateTime timeTol, [Optional] bool bLive,
            [Optional] bool bResolveDependentFrames, [Optional] bool bAspectCorrected, [Optional] IRoiGeometry roiGeometry,
            [Optional] uint requestId, [Optional] uint objectType)
        {
            SetPending_(m_pendingRequests + 1);
            try
            {
                bitmapHandler?.Invoke(new RequestImage { index = requestId, time = bLive ? DateTime.Now : time, bitmapSource = Blank_(width, height) });
            }
            finally
            {
                SetPending_(m_pendingRequests - 1);
            }
        }

        void IImageRequestVC.RequestImage(BitmapSourceHandler bitmapHandler, DeviceGid device, uint width, uint height, DateTime time,
            DateTime minTime, DateTime maxTime, DateTime timeTol, bool bLive, bool bResolveDependentFrames, bool bAspectCorrected,
            IRoiGeometry roi, uint requestId)
        {
            RequestImage(bitmapHandler, device, width, height, time, minTime, maxTime, timeTol, bLive, bResolveDependentFrames,
                bAspectCorrected, roi, requestId, 0);
        }

        /// <summary>
        /// Requests are answered as they are made, so none is ever left to cancel.
        /// </summary>
        public void CancelRequests()
        {
            SetPending_(0);
        }

        public void Dispose()
        {
            CancelRequests();
        }

        /// <summary>
        /// A black frame of the requested size (at least one pixel each way), frozen so any thread may show it.
        /// </summary>
        private static BitmapSource Blank_(uint width, uint height)
        {
            int w = (int)Math.Max(1u, width), h = (int)Math.Max(1u, height);
            BitmapSource blank = BitmapSource.Create(w, h, 96, 96, PixelFormats.Gray8, null, new byte[w * h], w);
            blank.Freeze();
            return blank;
        }

        private void SetPending_(int count)
        {
            bool wasBusy = IsBusy;
            m_pendingRequests = count;
            if (wasBusy != IsBusy)
                Busy?.Invoke(IsBusy);
        }
    }
}
