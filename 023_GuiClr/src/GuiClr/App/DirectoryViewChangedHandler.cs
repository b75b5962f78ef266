/*
 * Internal callback that is handed a native pointer to a directory view change.
 */
using NativeLayouts;

namespace GuiClr.App {
    internal unsafe delegate void DirectoryViewChangedHandler(OpaqueBlock16_103* change);
}
