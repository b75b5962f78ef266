/*
 * Runs one throttled image fetch. Start launches a background task that waits for a semaphore
 * slot, marks the request started and asks the service for the image. Failed responses are retried
 * through the service. The slot is released only once a final response is passed to the caller's
 * handler.
 */
using System;
using System.Threading.Tasks;
using GuiClr.App;
using EagleClr;

namespace GuiClr.Setup
{
    public class WatchListImageServiceRequest : IWatchListImageServiceRequest
    {
        public WatchListImageServiceRequest(FaceGid faceGid, GetFaceImageHandler getFaceImageHandler, ISemaphore semaphore, IWatchListImageService watchListImageService)
        {
            m_faceGid = faceGid ?? throw new ArgumentNullException(nameof(faceGid));
            m_getFaceImageHandler = getFaceImageHandler ?? throw new ArgumentNullException(nameof(getFaceImageHandler));
            m_semaphore = semaphore ?? throw new ArgumentNullException(nameof(semaphore));
            m_watchListImageService = watchListImageService ?? throw new ArgumentNullException(nameof(watchListImageService));
        }

        public bool RequestStarted { get; private set; }
        public Task Request { get; private set; }

        public void Start()
        {
            Request = Task.Run(Request_, m_cancellationTokenSource.Token);
        }

        public void Cancel()
        {
            // Only Task.Run and the semaphore wait check this token, so cancelling after the fetch
            // is issued does not stop it.
            m_cancellationTokenSource.Cancel();
        }

        private async Task Request_()
        {
            await m_semaphore.WaitAsync(m_cancellationTokenSource.Token);

            RequestStarted = true;

            m_watchListImageService.GetImage(m_faceGid, MakeResponse_().Invoke);
        }

        private Action<Error, byte[]> MakeResponse_()
        {
            return (error, referenceImage) =>
            {
                // A negative error counts as a failure. With ms_maxRetries at 4, the fifth failure
                // brings m_retries to 5, which exceeds the limit, so at most five fetches are made
                // before the error is reported.
                if ((int)error < 0)
                {
                    if (++m_retries <= ms_maxRetries)
                    {
                        ms_logger.Error($"Retrying after error: {error}");

                        // The semaphore slot stays held while retrying.
                        m_watchListImageService.GetImage(m_faceGid, MakeResponse_().Invoke);
                        return;
                    }
                }

                m_semaphore.Release();

                m_getFaceImageHandler(error, referenceImage);
            };
        }

        private readonly FaceGid m_faceGid;
        private readonly GetFaceImageHandler m_getFaceImageHandler;

        private readonly ISemaphore m_semaphore;
        private readonly IWatchListImageService m_watchListImageService;

        private readonly System.Threading.CancellationTokenSource m_cancellationTokenSource = new System.Threading.CancellationTokenSource();
        private int m_retries;

        private static readonly Logger ms_logger = new Logger("GuiClr.Setup.WatchListImageServiceRequest");
        private static readonly int ms_maxRetries = 0x4;
    }
}
