using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class PermissionsOps
    {
        /// <summary>
        /// Holding any one of these privileges counts as having camera setup access.
        /// </summary>
        private static readonly List<Privilege> k_cameraSetupPrivileges = new List<Privilege>()
        {
            Privilege.Enumeration.CameraSetupReadAllProperties,
            Privilege.Enumeration.CameraSetupWriteAllProperties,
            Privilege.Enumeration.CameraSetupReadDeviceListMembership,
            Privilege.Enumeration.CameraSetupAccessRecordingSelection,
            Privilege.Enumeration.CameraSetupAccessOverlaySelection,
            Privilege.Enumeration.CameraSetupAccessLinkingSelection,
            Privilege.Enumeration.CameraSetupAccessMetadataSelection,
            Privilege.Enumeration.CameraSetupAccessSnapshotSelection,
            Privilege.Enumeration.CameraSetupAccessTimeSettings,
            Privilege.Enumeration.CameraSetupAccessLrr,
            Privilege.Enumeration.CameraSetupAccessPtz,
            Privilege.Enumeration.CameraSetupAccessPresets,
            Privilege.Enumeration.CameraSetupAccessInternalDevices,
            Privilege.Enumeration.CameraSetupAccessExternalDevices,
            Privilege.Enumeration.CameraSetupAccessCameraTape
        };

        public static bool HasAnyCameraSetup(IGuiManagerBase guiManager = null)
        {
            // Without a manager passed in, the global GuiManager instance is used.
            guiManager = guiManager ?? GuiManager.Instance;

            return k_cameraSetupPrivileges.Any(privilege =>
                guiManager.PermissionsManager.IsAllowed(privilege));
        }

        /// <summary>
        /// Same check as above, but each privilege is tested against one device.
        /// </summary>
        public static bool HasAnyCameraSetup(DeviceGid id, IGuiManagerBase guiManager = null)
        {
            guiManager = guiManager ?? GuiManager.Instance;

            return k_cameraSetupPrivileges.Any(privilege =>
                guiManager.PermissionsManager.IsAllowed(privilege, id));
        }
    }
}
