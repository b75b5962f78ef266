/*
 * Turns GUID strings into typed gid values by parsing each one through Uuid.FromUuidString. User
 * and bookmark gids embed a ClusterGid that GenerateClusterGidFromGuid builds from the cluster
 * string.
 */
namespace GuiClr.App.Gids
{
    using EagleClr;

    public class GidFactory : IGidFactory
    {
        public UserGid GenerateUserGidFromGuid(string userGuid, string clusterGuid)
        {
            return new UserGid(Uuid.FromUuidString(userGuid), GenerateClusterGidFromGuid(clusterGuid));
        }

        public BookmarkGid GenerateBookmarkGidFromGuid(string bookmarkGuid, string clusterGuid)
        {
            return new BookmarkGid(Uuid.FromUuidString(bookmarkGuid), GenerateClusterGidFromGuid(clusterGuid));
        }

        public ClusterGid GenerateClusterGidFromGuid(string clusterGuid)
        {
            return new ClusterGid(Uuid.FromUuidString(clusterGuid));
        }

        public DeviceGid GenerateDeviceGidFromGuids(string deviceName, string deviceGuid, string serverGuid, string dataStoreGuid, string clusterGuid)
        {
            // Unlike the user and bookmark forms, the device gid receives the cluster as a raw
            // Uuid, along with separate server and data store Uuids.
            return new DeviceGid(Uuid.FromUuidString(deviceGuid), deviceName, Uuid.FromUuidString(serverGuid), Uuid.FromUuidString(dataStoreGuid), Uuid.FromUuidString(clusterGuid));
        }
    }
}
