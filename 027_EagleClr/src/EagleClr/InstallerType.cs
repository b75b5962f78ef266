namespace EagleClr {
    /// <summary>
    /// Implicit values 0 to 4 in declaration order; inserting a member shifts the later values and
    /// breaks interop.
    /// </summary>
    public enum InstallerType : int
    {
        installer_unknown, installer_windows, installer_edge, installer_camera, installer_universal,
        // The licensing manager's (021) factory-installed servers, which no member here names (a free value).
        Factory = 5
    }
}
