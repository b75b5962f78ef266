/*
 * Static helpers for device replacement. One excludes two API types from replacement, and the
 * other two choose between a connection's saved replacement Gid and its universal id.
 */
using GuiClr.App;

namespace GuiClr.Setup
{
    internal static class DeviceReplacementUtils
    {
        public static bool CanSupportDeviceApiType(DeviceApiType deviceApiType)
        {
            bool canSupportDeviceApiType = true;
            // Only these two API types are rejected; every other value, including new ones, is
            // accepted.
            if (deviceApiType == DeviceApiType.CREE_API ||
                deviceApiType == DeviceApiType.CREE_INTAKE_8RU_PRODUCTION_VMD_1804_API)
            {
                canSupportDeviceApiType = false;
            }
            return canSupportDeviceApiType;
        }

        public static bool ShouldUseSavedReplacementDeviceId(DeviceConnectionProxy deviceConnectionProxy)
        {
            return deviceConnectionProxy.SavedReplacementDeviceGid != null;
        }

        public static DeviceGid GetIntendedDeviceId(DeviceConnectionProxy deviceConnectionProxy)
        {
            if (!ShouldUseSavedReplacementDeviceId(deviceConnectionProxy))
            {
                return deviceConnectionProxy.UniversalId;
            }
            // The saved Gid is converted to its universal form, while UniversalId is returned as
            // is.
            return deviceConnectionProxy.SavedReplacementDeviceGid.ToUniversalDeviceGid;
        }
    }
}
