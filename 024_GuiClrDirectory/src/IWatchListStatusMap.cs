/*
 * Pairs a server name with that server's identity watch status.
 */
using Pb.CmnSys.IdentityWatch;

namespace GuiClr.Directory
{
    public interface IWatchListStatusMap
    {
        string ServerName { get; }
        IdentityWatchStatus Status { get; }
    }
}
