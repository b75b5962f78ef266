/*
 * Internal callback that takes an int error and a pointer to a native result block.
 */
using NativeLayouts;

namespace GuiClr.App {
    internal unsafe delegate void DirectoryViewRequestResultCb(int error, OpaqueBlock16_109* result);
}
