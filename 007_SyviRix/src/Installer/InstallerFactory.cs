using System;
using System.IO;

using RALVIBEX.Wix.Logger;

namespace SyviRix.Installer
{
  public class InstallerFactory : IInstallerFactory
  {
    static String k_bootstrapperExt = ".EXE";
    static String k_msiExt          = ".MSI";

    /// <summary>
    /// The extension decides whether the package is an MSI or a bootstrapper, compared
    /// case-insensitively. IA packages cannot be created from a path.
    /// </summary>
    public Installer Create(InstallerType installerType, String installerPath)
    {
      bool isMsi;

      if (Path.GetExtension(installerPath).Equals(k_bootstrapperExt, StringComparison.InvariantCultureIgnoreCase))
      {
        isMsi = false;
      }
      else if (Path.GetExtension(installerPath).Equals(k_msiExt, StringComparison.InvariantCultureIgnoreCase))
      {
        isMsi = true;
      }
      else
      {
        throw new ArgumentException(String.Format("Invalid installer path: {0}", installerPath));
      }

      switch (installerType)
      {
        case InstallerType.Wix: return new WixInstaller(installerPath, isMsi);
        case InstallerType.IA: throw new ArgumentException("IA installation not supported");
        default: throw new ArgumentException("Unknown installer type");
      }
    }

    public Installer CreateFromUninstallString(InstallerType installerType, String uninstallString)
    {
      bool isMsi;
      
      // Any string mentioning msiexec.exe is treated as MSI. Any other .exe is treated as a
      // bootstrapper; strings without .exe are rejected.
      if (uninstallString.ToUpper().Contains("MSIEXEC.EXE"))
      {
        isMsi = true;
      }
      else if (uninstallString.ToUpper().Contains(".EXE"))
      {
        isMsi = false;
      }
      else
      {
        throw new ArgumentException("Invalid uninstall string supplied for installer");
      }

      switch (installerType)
      {
        case InstallerType.Wix: return new WixInstaller(isMsi, uninstallString);
        case InstallerType.IA: return new IAInstaller(uninstallString, isMsi);
        default: throw new ArgumentException("Unknown installer type");
      }
    }
  }
}
