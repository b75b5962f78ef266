/*
 * Tracks whether a standalone player installer goes along with an export. The checkbox default
 * comes from the registry, and the installer is located on disk. Every read of
 * IsPlayerAvailableToExport or PlayerFile scans a configured folder beside the running assembly
 * again. Save writes the checkbox state under the same registry key that the constructor reads.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.Configs;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    // System.IO's, not the GuiClr.Directory namespace that the enclosing namespace finds first.
    using Directory = System.IO.Directory;

    /// <summary>
    /// This class is used to determine whether or not a standalone player should be
    /// included as part of an export.
    /// </summary>
    public class ExportPlayer : FormatOptionsBase
    {
        #region Constants

        private const string k_regKeyCopyPlayer = "ExportCopyPlayer";  

        #endregion


        #region Member Variables

        private bool m_bIsExportPlayer;

        #endregion

        #region Constructor, Destructor

        public ExportPlayer(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper)
        {
            // The box starts checked only when an installer exists and the stored registry value
            // agrees; true is passed as the registry default.
            IsExportPlayerChecked = GetDefaultPlayerChecked_();
        } 

        #endregion

        #region Properties

        public bool IsExportPlayerChecked
        {
            get { return m_bIsExportPlayer; }
            set { SetValue_(ref m_bIsExportPlayer, value, () => IsExportPlayerChecked); }
        }

        public bool IsPlayerAvailableToExport
        {
            get
            {
                return !string.IsNullOrEmpty(GetPlayerFile_());
            }
        }

        public string PlayerFile
        {
            get { return GetPlayerFile_(); }
        }
        #endregion

        #region Methods

        public override void Save()
        {
            // Skipped when m_registryHelper is null.
            m_registryHelper?.SetRegistryValue(k_regKeyCopyPlayer, m_bIsExportPlayer);
        }

        private bool GetDefaultPlayerChecked_()
        {
            return IsPlayerAvailableToExport && m_registryHelper.GetRegistryValue(k_regKeyCopyPlayer, true);
        }

        private string GetPlayerFile_()
        {
            var pathToPlayerAppPackage = string.Empty;
            var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Without an on-disk assembly location there is no folder to search, so no player is
            // reported.
            if (string.IsNullOrEmpty(executingAssembly.Location))
            {
                return string.Empty;
            }

            try
            {
                //the stand alone player is stored in this directory
                var binariesFolder = System.IO.Path.GetDirectoryName(executingAssembly.Location);

                if (binariesFolder != null)
                {
                    // The configured directory name is resolved relative to the folder that holds
                    // the running assembly.
                    var playerInstallerFolder =
                        System.IO.Path.Combine(binariesFolder, m_guiManager.ConfigItemManager.GetStringConfigItem(ConfigItemNames.DefaultUpgradePlayerPkgDir));
                    var baseInstallerNameWildcard = Customization.GetPlayerInstallerExeBaseName + "*";
                    // Matches files named with the customized installer base name followed by any
                    // suffix. Because the folder path is absolute, GetFiles returns full paths.
                    var playerPackages = Directory.GetFiles(playerInstallerFolder, baseInstallerNameWildcard);

                    foreach (var playerPackage in playerPackages)
                    {
                        // Each entry is already a rooted path, so Combine returns it unchanged.
                        var fullPathToPlayerPackage = System.IO.Path.Combine(playerInstallerFolder, playerPackage);
                        // Keeps whichever path sorts last under culture-sensitive string
                        // comparison, and the first match always beats the initial empty string.
                        // For example, of matches ending in 5.exe and 7.exe, the 7.exe path wins.
                        if (fullPathToPlayerPackage.CompareTo(pathToPlayerAppPackage) > 0)
                        {
                            pathToPlayerAppPackage = fullPathToPlayerPackage;
                        }
                    }
                }
            }
            catch
            {
                // Any failure, such as a missing installer folder, reports that no player is
                // available.
                return string.Empty;
            }
            return pathToPlayerAppPackage;
        }
        #endregion
    }
}
