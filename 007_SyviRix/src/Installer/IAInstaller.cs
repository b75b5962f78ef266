using System;
using RALVIBEX.Wix.Logger;
using Microsoft.Deployment.WindowsInstaller;

namespace SyviRix.Installer
{
  /// <summary>
  /// Legacy installer kind that can only be uninstalled silently. Every other operation throws
  /// InstallerException.
  /// </summary>
  public class IAInstaller : BaseInstaller, Installer
  {
    public IAInstaller(string uninstallString, bool isMsi)
    {
      m_uninstallString = uninstallString;
      IsMsi = isMsi;
    }

    public bool InstallPackage()
    {
      throw new InstallerException("IA installation attempted");
    }

    public bool UninstallPackage()
    {
      throw new InstallerException("IA un-installation attempted");
    }

    public bool InstallPackageSilent()
    {
      throw new InstallerException("IA installation attempted");
    }

    /// <summary>
    /// The uninstall string is passed as the first "argument", so the quiet switch and property
    /// settings are appended after it. The string is split again later in RunUninstallString_.
    /// </summary>
    public bool UninstallPackageSilent()
    {
      String argString;
      if (IsMsi)
      {
        argString = ConstructArgString_(m_uninstallString, "/q", "REMOVE=TRUE", "MODIFY=FALSE", "UNINSTALL=YES",
                             "REMOVECONFIGANDDF=FALSE", "DELETECONFIGDFRESULT=0", "UNINSTALLCLIENT=FALSE");
        return RunUninstallString_(argString);
      }
      else
      {
        argString = ConstructArgString_(m_uninstallString, "/s", "REMOVE=TRUE", "MODIFY=FALSE", "UNINSTALL=YES",
                             "REMOVECONFIGANDDF=FALSE", "DELETECONFIGDFRESULT=0", "UNINSTALLCLIENT=FALSE");
        return RunUninstallString_(argString);
      }
    }

    string m_uninstallString;
  }
}
