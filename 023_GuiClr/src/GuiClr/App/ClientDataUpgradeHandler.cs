/*
 * Public unsafe callback that receives a pointer to a native client upgrade event.
 */
using CmnClient.ClientUpgrade;

namespace GuiClr.App
{
    public unsafe delegate void ClientDataUpgradeHandler(ClientUpgradeEvent_t* upgradeEvent);
}
