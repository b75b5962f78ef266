using System;

using GuiClr.App;
using EagleClr;

namespace GuiClr.Setup
{
    /// <summary>
    /// Upgrade status.
    /// </summary>
    public class SiteUpgradeUploadInfo
    {
        public SiteUpgradeUploadStatus status;
        public string filePath;
        public UInt64 bytesSent;
        public UInt64 totalBytes;
        public InstallerGid installerGid;
    }

    public delegate void UploadStatusEventHandler(SiteUpgradeUploadInfo info);

    /// <summary>
    /// Owns a native implementation that is released on disposal.
    /// </summary>
    public class SiteUpgradeManager : IDisposable
    {
        public event UploadStatusEventHandler UploadStatusChangedEvent;

        private SiteUpgradeUploadInfo m_siteUpgradeUploadInfo;
        private ClusterGid m_clusterGid;
        private readonly EagleClr.czs m_pNativeImpl;

        #region IDisposable

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_pNativeImpl.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion

        #region Public Implementation

        /// <summary>
        /// An upgrade counts as paid only for an RALVIBEX server class when the installer's major
        /// version is higher than the server's. For example, server 5.x to installer 6.x is paid,
        /// but 5.1 to 5.9 is not.
        /// </summary>
        public static bool IsPaidUpgrade(EagleCs.Version serverVersion, EagleCs.Version installerVersion, bool isRalvibexServerClass)
        {
            return (isRalvibexServerClass && installerVersion.Major > serverVersion.Major);
        }
        
        #endregion
    }
}
