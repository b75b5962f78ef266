/*
 * Treats a device as valid exactly when the permissions manager grants the View privilege on it;
 * the manager is required at construction.
 */
using GuiClr.App;

using System;

namespace GuiClr.ViewWindow.Export.Helpers
{
    public class DeviceValidator : IDeviceValidator
    {
        private readonly IPermissionsManager m_perissionsManager;

        public DeviceValidator(IPermissionsManager permissionsManager)
        {
            m_perissionsManager = permissionsManager ?? throw new ArgumentNullException(nameof(permissionsManager));
        }

        public bool ValidateDevice(DeviceGid deviceGid)
        {
            return m_perissionsManager.IsAllowed(Privilege.View, deviceGid);
        }
    }
}
