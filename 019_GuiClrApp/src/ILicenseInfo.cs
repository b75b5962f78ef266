/*
 * Declares read access to a license: product key, class, deactivation count, demo and validity
 * state, grace-period and demo expiry, server identifiers, site usage and SKU. The product key
 * version, renewal and type are also settable. GetProductKeyVersions returns the versions as a
 * list of unsigned integers.
 */
using LicenseLibrary;
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface ILicenseInfo
    {
        string ProductKey { get; }
        LicenseServerClass Class { get; }
        long DeactivationCount { get; }
        DemoLicenseType DemoType { get; }
        LicenseValidityType ValidityType { get; }
        DateTime GracePeriodExpiryHours { get; }
        bool IsGracePeriodExpired { get; }
        DateTime DemoExpiryHours { get; }
        bool IsDemoExpired { get; }
        int LicenseVersion { get; }
        byte[] ServerUuid { get; }
        string LicenseServerMappingId { get; }
        LicenseUsage SiteUsageCounts { get; }
        string SKU { get; }
        string ProductKeyVersion { get; set; }
        DateTime Renewal { get; set; }
        LicenseType Type { get; set; }

        List<uint> GetProductKeyVersions();
    }

    /// <summary>
    /// NotDemo below is an alias of None, so both names compare equal and parsing either gives 0.
    /// </summary>
    public enum DemoLicenseType
    {
        None = 0,
        Trial = 1,
        TechSupport = 2,
        // The licensing dialogs' (021) name for no demo.
        NotDemo = None
    }
}
