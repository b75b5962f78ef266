using System;
using RALVIBEX.Wix.Logger;
using Microsoft.Deployment.WindowsInstaller;

namespace SyviRix.Installer
{
    /// <summary>
    /// Created either from an installer path or from an uninstall string. Which field is non-null
    /// decides whether installs are possible and how uninstalls run.
    /// </summary>
    public class WixInstaller : BaseInstaller, Installer
    {
        private String m_installerPath;
        private String m_uninstallString;

        public WixInstaller(String installerPath, bool isMsi)
        {
            m_installerPath = installerPath;
            IsMsi = isMsi;
        }

        public WixInstaller(bool isMsi, String uninstallString)
        {
            IsMsi = isMsi;
            m_uninstallString = uninstallString;
        }

        public bool InstallPackage()
        {
            String installationArg = "/i";

            if (m_installerPath == null)
            {
                throw new ArgumentException("Installing package from uninstall string is not supported");
            }

            if (IsMsi)
            {
              return RunMsi_(ConstructMsiArgString_(installationArg, m_installerPath));
            }
            else
            {
              return RunBootstrapper_(m_installerPath, string.Empty);
            }
        }

        public bool UninstallPackage()
        {
            throw new InstallerException("WiX un-installation attempted");
        }

        public bool InstallPackageSilent()
        {
            String installationArg = "/i";

            if (m_installerPath == null)
            {
                throw new ArgumentException("Installing package from uninstall string is not supported");
            }

            if (IsMsi)
            {
                return RunMsi_(ConstructMsiArgString_(installationArg, m_installerPath, "/q"));
            }
            else
            {
              return RunBootstrapper_(m_installerPath, "-s");
            }
        }

        public bool UninstallPackageSilent()
        {
            if (m_installerPath != null)
            {
                if (IsMsi)
                {
                    return RunMsi_(ConstructMsiArgString_("/x", m_installerPath, "/q"));
                }
                else
                {
                    return RunBootstrapper_(m_installerPath, ConstructArgString_("-s", "-uninstall"));
                }
            }
            else
            {
                // An uninstall string is run with " /q" appended whatever its kind, so a
                // bootstrapper must accept that switch.
                return RunUninstallString_(m_uninstallString + " /q");
            }
        }
    }
}
