namespace LicenseLibrary
{
    /// <summary>
    /// License identifiers for VMS license server editions
    /// </summary>
    public enum LicenseServerEdition
    {
        /// <summary>
        /// Values 0 to 2 run from highest to lowest edition; the next lower edition is always the
        /// value plus one.
        /// </summary>
        Invalid = -1,

        Enterprise = 0,
        Standard = 1,
        Core = 2,

        // Previously assigned to RALVIBEX embedded platforms.
        RalvibexEmbeddedEnterpriseDeprecated = 64,
        RalvibexEmbeddedCoreDeprecated = 65,
        RalvibexEmbeddedH4Deprecated = 66,
        RalvibexEmbeddedMvaasDeprecated = 67,
        RalvibexEmbeddedAnalyticsDeprecated = 68,

        // Previously assigned to OEM.
        Oem1Deprecated = 128,
        Oem2Deprecated = 129,

        /// <summary>
        /// Range bounds used by IsValid to reject every deprecated edition.
        /// </summary>
        DeprecatedBegin = RalvibexEmbeddedEnterpriseDeprecated, // 64
        DeprecatedEnd = Oem2Deprecated, // 129

        /// <summary>
        /// Pseudo-edition whose features are shared with every edition already holding features,
        /// then removed.
        /// </summary>
        Universal = 255,

        /// <summary>
        /// What 019's eligibility adapter takes for a server whose class is not known: no edition.
        /// </summary>
        License_Server_Edition_Local = Invalid,
    }
}
