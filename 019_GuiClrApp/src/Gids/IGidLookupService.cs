/*
 * Resolves ids. It lists device ids from the given data sources asynchronously, and returns
 * bookmark or user ids for a GUID within a cluster synchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Tranquility.Net;

namespace GuiClr.App.Gids
{
    public interface IGidLookupService
    {
        Task<List<DeviceGid>> GetDeviceListFromDataSources(TqDataSources tqDataSources);
        BookmarkGid GetBookmarkGidFromGuid(string bookmarkGuid, string clusterGuid);
        UserGid GetUserGidFromGuid(string userGuid, string clusterGuid);
    }
}
