// Stand-in for the native client engine's package downloads behind 030's SystemBugReportVC (the
// system bug report the SystemBugReportForm fetches) and ClientPackageVC (the client upgrade package
// that ClientUpgradeForm fetches and installs). The engine is a host program that is not rebuilt here
// (see README): it streamed the package from the server and reported progress and the outcome. No
// server here serves a package, so a started download is answered at once, on the caller's thread,
// with full progress and the finish callback carrying the default result; there is then nothing in
// flight to cancel and no package to install.
using CmnClient;

namespace GuiClr.Forms
{
    internal partial class SystemBugReportVC
    {
        public void StartDownload()
        {
            raise_SystemBugReportDownloadProgress(1.0f);
            raise_SystemBugReportDownloadFinished(default(StreamingPackageDownloadResult_t));
        }

        public void CancelDownload()
        {
        }
    }

    internal partial class ClientPackageVC
    {
        public unsafe void StartDownload(Eagle.Uuid* pServer)
        {
            raise_PackageDownloadProgress(1.0f);
            raise_PackageDownloadFinished(default(StreamingPackageDownloadResult_t));
        }

        public void CancelDownload()
        {
        }

        public void InstallPackage()
        {
        }
    }
}
