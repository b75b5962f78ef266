/*
 * Internal callback that is handed a native pointer to a directory view close notice.
 */
using NativeLayouts;

namespace GuiClr.App {
    internal unsafe delegate void DirectoryViewClosedHandler(OpaqueBlock16_104* closed);
}
