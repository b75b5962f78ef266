/*
 * Internal callback that takes an error code, a native id block and a native handler pointer.
 */
using NativeLayouts;

namespace GuiClr.App
{
    internal unsafe delegate void ClusterMgmtGidsCbHandler(int error, OpaqueBlock24_10* gids, global::ClusterMgmtGidsNativeHandler* managedHandler);
}
