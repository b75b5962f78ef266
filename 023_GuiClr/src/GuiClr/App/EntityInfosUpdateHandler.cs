/*
 * Internal callback that is handed a native pointer to an entity infos update block.
 */
using NativeLayouts;

namespace GuiClr.App {
    internal unsafe delegate void EntityInfosUpdateHandler(OpaqueBlock16_031* pUpdate);
}
