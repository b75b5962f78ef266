/*
 * Builds typed user, bookmark, cluster and device ids from GUID strings. Each id takes the cluster
 * GUID, and a device id also needs the device name plus the device, server and data-store GUIDs.
 */
namespace GuiClr.App.Gids
{
    public interface IGidFactory
    {
        UserGid GenerateUserGidFromGuid(string userGuid, string clusterGuid);
        BookmarkGid GenerateBookmarkGidFromGuid(string bookmarkGuid, string clusterGuid);
        ClusterGid GenerateClusterGidFromGuid(string clusterGuid);
        DeviceGid GenerateDeviceGidFromGuids(string deviceName, string deviceGuid, string serverGuid, string dataStoreGuid, string clusterGuid);
    }
}
