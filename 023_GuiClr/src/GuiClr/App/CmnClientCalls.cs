using System;

namespace GuiClr.App
{
    /// <summary>
    /// The native client library's settings calls that ClientSettingsManager and
    /// ClientDataUpgradeManager make (CmnClient::cmnU_...); those files name this class CmnClient.
    /// </summary>
    internal static unsafe class CmnClientCalls
    {
        /// <summary>
        /// Copies a whole client settings block over the target one.
        /// </summary>
        internal static void cmnU_setClientSettings(ClientSettings_t* target, ClientSettings_t* source)
        {
            Buffer.MemoryCopy(source, target, sizeof(ClientSettingsNativeImpl), sizeof(ClientSettingsNativeImpl));
        }

        /// <summary>
        /// Writes the client's settings to their archive (the settings file) before an upgrade.
        /// </summary>
        internal static void cmnU_archiveDataAndSettings(global::CmnClient.ClientInstance* instance)
        {
            GuiManagerBase.Instance.ClientSettingsManager.Save();
        }
    }
}
