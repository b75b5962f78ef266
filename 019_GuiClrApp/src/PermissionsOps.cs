/*
 * Answers whether the user holds at least one camera-setup privilege, either in general or for one
 * device, by testing a fixed privilege list against the permissions manager.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class PermissionsOps
    {
        /// <summary>
        /// Holding any single entry is enough for both overloads to return true, so adding a
        /// privilege here widens who counts as having camera setup.
        /// </summary>
        private static readonly List<Privilege> k_cameraSetupPrivileges = new List<Privilege>()
        {
            Privilege.CameraSetupReadAllProperties,
            Privilege.CameraSetupWriteAllProperties,
            Privilege.CameraSetupReadDeviceListMembership,
            Privilege.CameraSetupAccessRecordingSelection,
            Privilege.CameraSetupAccessOverlaySelection,
            Privilege.CameraSetupAccessLinkingSelection,
            Privilege.CameraSetupAccessMetadataSelection,
            Privilege.CameraSetupAccessSnapshotSelection,
            Privilege.CameraSetupAccessTimeSettings,
            Privilege.CameraSetupAccessLrr,
            Privilege.CameraSetupAccessPtz,
            Privilege.CameraSetupAccessPresets,
            Privilege.CameraSetupAccessInternalDevices,
            Privilege.CameraSetupAccessExternalDevices,
            Privilege.CameraSetupAccessCameraTape
        };

        public static bool HasAnyCameraSetup(IGuiManagerBase guiManager = null)
        {
            // A null argument falls back to the GuiManager.Instance singleton, so callers can pass
            // their own manager.
            guiManager = guiManager ?? GuiManager.Instance;

            return k_cameraSetupPrivileges.Any(privilege =>
                guiManager.PermissionsManager.IsAllowed(privilege));
        }

        public static bool HasAnyCameraSetup(DeviceGid id, IGuiManagerBase guiManager = null)
        {
            guiManager = guiManager ?? GuiManager.Instance;

            // Same test scoped to one device; Any stops at the first allowed privilege.
            return k_cameraSetupPrivileges.Any(privilege =>
                guiManager.PermissionsManager.IsAllowed(privilege, id));
        }
    }
}
