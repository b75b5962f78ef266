/*
 * Device API capabilities, each a distinct power of two from 1 to 256, with None as 0. The device
 * connection page's names below are aliases of the same bits.
 */
using System;

namespace GuiClr.App
{
    [Flags]
    public enum DeviceApiCaps
    {
        None = 0,
        LoginCredentials = 1 << 0,
        DisablePort = 1 << 1,
        DisableIpRange = 1 << 2,
        UseUri = 1 << 3,
        AllowsFailover = 1 << 4,
        AllowsReauthentication = 1 << 5,
        AllowsChangeLoginCredentials = 1 << 6,
        AllowsChangeConnectionSecurity = 1 << 7,
        AllowsChangeNetworkType = 1 << 8,
        // The device connection page's (021) names for the same caps.
        Failover = AllowsFailover,
        MediaDeclinableSecurity = AllowsChangeConnectionSecurity,
        NetworkTypeSupported = AllowsChangeNetworkType,
        Authenticatable = AllowsReauthentication,
        /// <summary>
        /// HasLocalPermissions tests the same bit (64) as AllowsChangeLoginCredentials.
        /// </summary>
        HasLocalPermissions = AllowsChangeLoginCredentials
    }
}
