/*
 * Internal callback that is handed a native pointer to an access update block.
 */
using NativeLayouts;

namespace GuiClr.App
{
    internal unsafe delegate void AccessUpdateHandler(OpaqueBlock16_043* pUpdate);
}
