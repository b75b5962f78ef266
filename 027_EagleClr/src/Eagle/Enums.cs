namespace Eagle
{
    /// <summary>
    /// The native installer kinds, in the order of the managed EagleClr.InstallerType.
    /// </summary>
    public enum InstallerType_t
    {
        unknown,
        installerWindows,
        installerEdge,
        installerCamera,
        installerUniversal,
    }

    /// <summary>
    /// The FIPS mode a native build runs in: development, QA or production.
    /// </summary>
    public enum FipsMode_t
    {
        FIPS_MODE_DEV,
        FIPS_MODE_QA,
        FIPS_MODE_PROD,
    }
}
