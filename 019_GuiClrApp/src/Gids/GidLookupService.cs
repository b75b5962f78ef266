/*
 * Produces gid values for bookmarks, users and devices by delegating to the injected IGidFactory.
 * For data sources it reads each source's Id, Name and _SystemId and builds one DeviceGid per
 * source.
 */
namespace GuiClr.App.Gids
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Tranquility.Net;

    public class GidLookupService : IGidLookupService
    {
        private readonly IGidFactory m_gidFactory;

        public GidLookupService(IGidFactory gidFactory)
        {
            m_gidFactory = gidFactory;
        }

        public async Task<List<DeviceGid>> GetDeviceListFromDataSources(TqDataSources tqDataSources)
        {
            List<DeviceGid> deviceList = new List<DeviceGid>();
            // Sources are processed one at a time and in order, so the list matches DataSources.
            // An exception from any source, such as a null _SystemId, fails the whole task and no
            // partial list is returned.
            foreach (TqDataSource dataSource in tqDataSources.DataSources)
            {
                DeviceGid deviceGidFromDataSource = await GetDeviceGidFromDataSource_(dataSource);
                deviceList.Add(deviceGidFromDataSource);
            }

            return deviceList;
        }

        public BookmarkGid GetBookmarkGidFromGuid(string bookmarkGuid, string clusterGuid)
        {
            return m_gidFactory.GenerateBookmarkGidFromGuid(bookmarkGuid, clusterGuid);
        }

        public UserGid GetUserGidFromGuid(string userGuid, string clusterGuid)
        {
            return m_gidFactory.GenerateUserGidFromGuid(userGuid, clusterGuid);
        }

        // Private methods
        private async Task<DeviceGid> GetDeviceGidFromDataSource_(TqDataSource dataSource)
        {
            string deviceGuid = dataSource.Id;
            string clusterGuid = dataSource._SystemId ?? throw new ArgumentException();
            string deviceName = dataSource.Name;
            // A data source gives no server or data store ids, so both are passed as null.
            return m_gidFactory.GenerateDeviceGidFromGuids(deviceName, deviceGuid, null/*serverGuid*/, null/*dataStoreGuid*/, clusterGuid);
        }
    }
}
