// Stand-in for the native client engine's package downloads behind 030's SystemBugReportVC (the
// system bug report the SystemBugReportForm fetches) and ClientPackageVC (the client upgrade package
// that ClientUpgradeForm fetches and installs). The engine is a host program that is not rebuilt here
// (see README): it streamed the package from the server and reported progress and the outcome. No
// server here serves a package, so a started download is answered at once, on the caller's thread,
// as a failed download (no progress, the finish callback carrying a failed result); there is then
// nothing in flight to cancel and no package to install.
using CmnClient;

namespace GuiClr.Forms
{
    internal partial class SystemBugReportVC
    {
        public void StartDownload()
        {
            raise_SystemBugReportDownloadFinished(StreamingPackageDownloadResult_t.Failed);
        }

        public void CancelDownload()
        {
        }
    }

    internal partial class ClientPackageVC
    {
        public unsafe void StartDownload(Eagle.Uuid* pServer)
        {
            raise_PackageDownloadFinished(StreamingPackageDownloadResult_t.Failed);
        }

        public void CancelDownload()
        {
        }

        public void InstallPackage()
        {
        }
    }
}
