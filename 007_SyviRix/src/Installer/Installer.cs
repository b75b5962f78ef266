/*
 * Install and uninstall operations, interactive or silent, each returning a bool, plus the two
 * installer kinds.
 */
namespace SyviRix.Installer
{
    public interface Installer
    {
        bool InstallPackage();

        bool UninstallPackage();

        bool InstallPackageSilent();

        bool UninstallPackageSilent();
    }

    public enum InstallerType
    {
        Wix,
        IA
    }
}
