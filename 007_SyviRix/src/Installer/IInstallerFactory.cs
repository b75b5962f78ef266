/*
 * Builds an Installer of a given type from either an installer path or an uninstall string.
 */
namespace SyviRix.Installer
{
    public interface IInstallerFactory
    {
        Installer Create(InstallerType installerType, string installerPath);

        Installer CreateFromUninstallString(InstallerType installerType, string uninstallString);
    }
}
