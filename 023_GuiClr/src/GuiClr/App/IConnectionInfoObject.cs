/*
 * Exposes a connection's state flags and error flags, together with Boolean shortcuts for
 * individual states. HasErrors tests against an arbitrary combination of error flags.
 */
using System;

namespace GuiClr.App
{
    public interface IConnectionInfoObject
    {
        ConnectionState ConnectionFlags { get; }

        ConnectionErrorFlags ConnectionErrors { get; }

        Boolean IsConnected { get; }
        Boolean IsDisconnected { get; }
        Boolean IsInitializing { get; }
        Boolean IsFactoryDefault { get; }
        Boolean IsError { get; }
        Boolean IsNotPresent { get; }
        Boolean IsIncompatible { get; }
        Boolean IsLicenseViolation { get; }
        Boolean IsTimedOut { get; }
        Boolean IsFailed { get; }
        Boolean IsNetworkError { get; }

        /// <summary>
        /// Takes a ConnectionErrorFlags value, so callers can test several error bits in one call.
        /// </summary>
        Boolean HasErrors(ConnectionErrorFlags flags);
    }
}
