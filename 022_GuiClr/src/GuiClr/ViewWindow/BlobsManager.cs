using System;

using EagleClr;
using boost;
using GuiClr.App;
using System.Windows.Forms;
using GuiClr.App.Clips;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Owns a background task that is created and started in the constructor and shut down on
    /// dispose.
    /// </summary>
    public class BlobsManager : IBlobsManager
    {
        #region Private Data
        private EagleCs.TaskThread m_task; 
        private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.ViewWindow.BlobsManager");
        #endregion

        #region Constructor/Destructor
        public BlobsManager()
        {
            // The task is given the class logger and the value 5000.
            EagleCs.TaskThread task = new EagleCs.TaskThread(ms_logger, null, (int)5000);
            m_task = task;
            // Initialize runs after the field is assigned, so Destruct_ can reach the task even if
            // initialization fails later.
            task.Initialize();
        }

        /// <summary>
        /// Private implementation of the destructor.  Called from the
        /// managed dispose path.
        /// </summary>
        void Destruct_()
        {
            m_task.Shutdown();
            // Nulled after Shutdown; a second dispose would then hit a null task.
            m_task = null;
        }
        #endregion

        /// <summary>
        /// Posts the blob to the cluster through the engine on the manager's task; the engine's
        /// result code reaches the handler there.
        /// </summary>
        public void Post(ClusterGid cluster, string path, string data, PostHandler handler)
        {
            m_task.Invoke(() => HandlePostResponse_((int)BlobStore.Post(cluster, path, data), handler));
        }

        /// <summary>
        /// Fetches the blob from the cluster through the engine on the manager's task; the handler
        /// gets the engine's result and the blob's bytes (null when there are none).
        /// </summary>
        public void Fetch(ClusterGid cluster, string path, FetchHandler handler)
        {
            m_task.Invoke(() =>
            {
                byte[] data;
                EagleClr.Error error = BlobStore.Fetch(cluster, path, out data);
                handler(error, data);
            });
        }

        /// <summary>
        /// Forwards a native integer error code to the callback as an EagleClr.Error.
        /// </summary>
        private void HandlePostResponse_(int error, PostHandler cb)
        {
            cb((EagleClr.Error)error);
        }

        #region IDisposable Implementation
        /// <summary>
        /// Only the explicit Dispose path shuts the task down; finalization does nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destruct_();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion // IDisposable Implementation
    } // class BlobsManager
} // namespace GuiClr.ViewWindow
