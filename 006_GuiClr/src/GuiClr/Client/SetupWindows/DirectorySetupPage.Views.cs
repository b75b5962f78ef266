using EagleClr;
using GuiClr.App;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The two directory views the page's proxies bind to (read-only and write), made for the
    /// selected object's server, or its cluster when a cluster is selected, as 021's
    /// DirectorySetupPage keys its view. Destruct_ gives back the reference taken here.
    /// </summary>
    public abstract partial class DirectorySetupPage
    {
        protected bool CreateVC_(ref DirectorySetupVC pVC)
        {
            if (pVC != null)
                return true;

            Gid selectedObject = SelectedObject;
            if (selectedObject == null)
                return false;

            if (selectedObject.Type == GidType.Cluster)
                pVC = new DirectorySetupVC(selectedObject as ClusterGid);
            else if (selectedObject.Type == GidType.Server)
                pVC = new DirectorySetupVC(selectedObject as ServerGid);
            else if (selectedObject.Type == GidType.Device)
                pVC = new DirectorySetupVC((selectedObject as DeviceGid).ToServerGid);
            else
                return false;

            pVC.IncreaseRefCount();
            pVC.CommitDone += OnVCCommitDone_;
            return true;
        }

        /// <summary>
        /// Takes the directory views' CommitDone. GidDirectorySetupPage overrides it to send the
        /// next device's batch before calling here.
        /// </summary>
        protected virtual void OnVCCommitDone_(uint commitId, string commitStrId, Result result)
        {
            OnPageStateChanged_();
        }

        protected DirectorySetupVC m_pReadDirectoryViewVC;
        protected DirectorySetupVC m_pWriteDirectoryViewVC;
    }
}
