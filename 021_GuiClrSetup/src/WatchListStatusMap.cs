/*
 * Read-only pairing of a server name with its identity watch status, set once in the constructor.
 */
using EagleClr;
using Pb.CmnSys.IdentityWatch;
using GuiClr.Directory;

namespace GuiClr.Setup
{
    public class WatchListStatusMap : IWatchListStatusMap
    {
        public WatchListStatusMap(string serverName, IdentityWatchStatus status)
        {
                ServerName = serverName;
                Status = status;
        }

        public string ServerName
        {
            get;
            private set;
        }

        public IdentityWatchStatus Status
        {
            get;
            private set;
        }

        /// <summary>
        /// True for every status except active, so only servers that are not active show their
        /// status.
        /// </summary>
        public bool ShowStatus
        {
            get
            {
                return Status != IdentityWatchStatus.IDENTITY_WATCH_STATUS_ACTIVE;
            }

        }

    }
}
