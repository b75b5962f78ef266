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
    }
}
