/*
 * Internal callback that is handed a native pointer to a cluster infos update block.
 */
using NativeLayouts;

namespace GuiClr.App
{
    internal unsafe delegate void ClusterInfosUpdateHandler(OpaqueBlock16_019* pUpdate);
}
