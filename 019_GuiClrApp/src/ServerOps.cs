/*
 * Builds the set of camera device ids that can be used for face or vehicle appearance search, as
 * an extension on a collection of server infos. Two passes add to one HashSet: metadata-plane link
 * targets of servers whose search flags include face or vehicle data, then cameras under the roots
 * of connected, authenticated servers. The second pass keeps only cameras that support either
 * search type and that the user may search.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App;

public static class ServerOps
{
    public static HashSet<DeviceGid> GetAvailableAppearanceSearchCameraList(
        this IEnumerable<IServerInfo> serverInfos,
        ISystemCatalog systemCatalog = null,
        IPermissionsManager permissionsManager = null)
    {
        systemCatalog = GetSystemCatalog_(systemCatalog);
        permissionsManager = GetPermissionsManager_(permissionsManager);

        var ret = new HashSet<DeviceGid>();
        foreach (var server in serverInfos.Where(s =>
                     s.SearchDataFlags.HasFlag(AppearanceDataTypeFlags.FACE_APPEARANCE_META_DATA) ||
                     s.SearchDataFlags.HasFlag(AppearanceDataTypeFlags.VEHICLE_APPEARANCE_META_DATA)))
        {
            // Link targets are added with no permission or connection check.
            ret.UnionWith(systemCatalog
                .GetLinksWithSource(new LinkKey(server.Id, LinkType.LT_IEL_METADATA_MEDIAPLANE))
                .Select(l => l.Target as DeviceGid));
        }

        // The HashSet drops any camera found by both passes.
        foreach (var root in serverInfos
                     .Where(ser => ser.IsConnected && ser.IsAuthenticated)
                     .SelectMany(server => systemCatalog.GetRoots(server.Id)))
        {
            ret.UnionWith(systemCatalog.GetEntities(root.Id)
                .OfType<IEntityInfoCamera>()
                .Where(e => (DeviceOps.CheckCameraSupportsSearchType(e,
                                 AppearanceDataTypeFlags.FACE_APPEARANCE_META_DATA) ||
                             DeviceOps.CheckCameraSupportsSearchType(e,
                                 AppearanceDataTypeFlags.VEHICLE_APPEARANCE_META_DATA)) &&
                            permissionsManager.IsAllowed(Privilege.PRIV__META_DATA_APPEARANCE_SEARCH, e.Id))
                .Select(e => e.Id));
        }

        return ret;
    }

    private static ISystemCatalog GetSystemCatalog_(ISystemCatalog catalog)
    {
        // A null argument falls back to the shared GuiManager instance.
        return catalog ?? GuiManager.Instance.SystemCatalog;
    }

    private static IPermissionsManager GetPermissionsManager_(IPermissionsManager permissionsManager)
    {
        return permissionsManager ?? GuiManager.Instance.PermissionsManager;
    }
}
