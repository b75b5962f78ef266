/*
 * Internal callback that is handed a native pointer to a device id block.
 */
using NativeLayouts;

namespace GuiClr
{
    internal unsafe delegate void DeviceIdVectHandler(OpaqueBlock24_21* deviceIds);
}
