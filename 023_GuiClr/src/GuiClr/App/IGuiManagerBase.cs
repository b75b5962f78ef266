/*
 * Central access point to the client's managers: settings, catalog, permissions, notifications,
 * access control, import, login, device commands, input and configuration items. It also answers
 * application and server capability checks and reports session termination.
 */
using System;
using GuiClr.Configs;

namespace GuiClr.App
{
    public interface IGuiManagerBase
    {
        IClientSettingsManager ClientSettingsManager { get; }

        ApplicationType ApplicationType { get; }

        ISystemCatalog SystemCatalog { get; }

        IPermissionsManager PermissionsManager { get; }

        INotificationManager NotificationManager { get; }

        IAccessControlManager AccessControlManager { get; }

        IImportManager ImportManager { get; }

        ILoginManager LoginManager { get; }

        IDeviceCmdManager DeviceCmdManager { get; }

        IInputManager InputManager { get; }

        IConfigItemManager ConfigItemManager { get;  }

        IStreamGroupVC GetPlaybackStreamGroupVC();

        IStateManager GetStateManager();

        Boolean HasCap(AppCaps_t cap);

        Boolean HasServerCap(ServerCap serverCap, IServerInfo server);

        event SysStringErrorHandler SessionTerminated;

        /// <summary>
        /// Returns a raw native pointer, so callers need an unsafe context and must not keep it
        /// beyond the client instance's lifetime.
        /// </summary>
        unsafe CmnClient.ClientInstance* ClientInstance();
    }
}
