namespace LicenseLibrary
{
    /// <summary>
    /// Order matters: undefined values are rejected during validation.
    /// </summary>
    public enum LicenseCategory
    {
        Regular,
        EditionUpgrade,
        VersionUpgrade,

        // The name 019's eligibility adapter gives a regular licence.
        Normal = Regular,
    }
}
