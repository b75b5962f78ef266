using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using RALVIBEX.Wix.Logger;
using SyviRix.Installer;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;


namespace SyviRix
{
    public class PackageUtil
    {
        /// <summary>
        /// Subkey paths under which an uninstall entry is looked up. The first has no trailing
        /// backslash, so appending a product code to it yields a sibling key name rather than a
        /// child key.
        /// </summary>
        private static readonly IEnumerable<string> uninstallRegLocations = (new[]
                        {
                            @"SOFTWARE\Classes\Installer\Dependencies",
                            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\",
                            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\"
                            }).AsEnumerable();

        /// <summary>
        /// Returns the install state of a product code; only INSTALLSTATE_ABSENT is tested below.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiQueryProductState")]
        private static extern InstallState MsiQueryProductState(string szProduct);

        private enum InstallState
        {
            INSTALLSTATE_NOTUSED = -7,  // component disabled
            INSTALLSTATE_BADCONFIG = -6,  // configuration data corrupt
            INSTALLSTATE_INCOMPLETE = -5,  // installation suspended or in progress
            INSTALLSTATE_SOURCEABSENT = -4,  // run from source, source is unavailable
            INSTALLSTATE_MOREDATA = -3,  // return buffer overflow
            INSTALLSTATE_INVALIDARG = -2,  // invalid function argument
            INSTALLSTATE_UNKNOWN = -1,  // unrecognized product or feature
            INSTALLSTATE_BROKEN = 0,  // broken
            INSTALLSTATE_ADVERTISED = 1,  // advertised feature
            /// <summary>
            /// Shares the value 1 with INSTALLSTATE_ADVERTISED, so a returned 1 compares equal to
            /// both members.
            /// </summary>
            INSTALLSTATE_REMOVED = 1,  // component being removed (action state, not settable)
            INSTALLSTATE_ABSENT = 2,  // uninstalled (or action state absent but clients remain)
            INSTALLSTATE_LOCAL = 3,  // installed on local drive
            INSTALLSTATE_SOURCE = 4,  // run from source, CD or net
            INSTALLSTATE_DEFAULT = 5,  // use default, local or source
        }

        /// <summary>
        /// Returns true when nothing is installed for the upgrade code, or when the first related
        /// product's version differs from installingVersion. Any difference counts, newer or older.
        /// </summary>
        public static bool DetectWixVersionDifferent(string upgradeCode, Version installingVersion)
        {
            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("Detecting products for upgrade code: {0}, installing version: {1}", upgradeCode, installingVersion));

            if (DetectWixInstallation(upgradeCode) == false)
                return true;

            var products= ProductInstallation.GetRelatedProducts(upgradeCode);
            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, 
                String.Format("Products installed ({0}): {1}", 
                                products.Count(),
                                String.Join(",", products.Select(p => p.ProductName + " "+p.ProductVersion).ToArray()))
                          );

            // Only the first related product is compared. If several products share the upgrade
            // code, the result depends on enumeration order.
            if (products.First().ProductVersion != installingVersion)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reports whether the first product related to the upgrade code is installed. An empty
        /// result or a caught ArgumentNullException or InvalidOperationException yields false.
        /// </summary>
        public static bool DetectWixInstallation( string upgradeCode)
        {
            try
            {
                IEnumerable<ProductInstallation> relatedProducts = ProductInstallation.GetRelatedProducts(upgradeCode);

                if (relatedProducts == null || relatedProducts.Any() == false)
                    return false;
                else
                    return relatedProducts.First().IsInstalled;
            }
            catch (ArgumentNullException e)
            {
                Logger.WriteErrorLog(e.Message);
            }
            catch (InvalidOperationException e)
            {
                Logger.WriteErrorLog(e.Message);
            }


            return false;
        }

        /// <summary>
        /// Scans only the 32-bit uninstall view in the 64-bit registry for a bundle whose
        /// BundleUpgradeCode list contains upgradeCode. Any exception, including a non-string[]
        /// value, yields false.
        /// </summary>
        public static bool DetectExeInstallation(string upgradeCode)
        {
            try
            {
                RegistryKey regHkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                RegistryKey regkeyUnInstall = regHkey.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall");

                if (regkeyUnInstall == null)
                    return false;

                return ((from keyName in regkeyUnInstall.GetSubKeyNames()

                         let subkey = regkeyUnInstall.OpenSubKey(keyName)

                         select subkey.GetValue("BundleUpgradeCode")

                             into uninstallString

                             where uninstallString != null

                             select uninstallString)

                         .Any(regBundleUpgradeCode => new List<string>((string[])regBundleUpgradeCode).Contains(upgradeCode)));
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns true when DTF sees the product as installed. A product the MSI API reports as
        /// ABSENT is treated as a leftover that needs manual removal and throws instead of
        /// returning.
        /// </summary>
        public static bool DetectIAInstallation(string productCode)
        {
            if ((new ProductInstallation(productCode))?.IsInstalled == true)
            {
                return true;
            }

            var installStatus = MsiQueryProductState(productCode);
            if (installStatus.Equals(PackageUtil.InstallState.INSTALLSTATE_ABSENT))
            {
                Logger.WriteErrorLog("IA Msi installation detected, manual uninstallation required...");
                throw new InstallerException("IA Msi installation detected, manual uninstallation required...");
            }

            return false;
        }

        public static String GetIAInstallLocation(string productCode)
        {
            return new ProductInstallation(productCode)?.InstallLocation ?? string.Empty;
        }

        /// <summary>
        /// Tries each uninstall string in turn and stops at the first that succeeds. Failures other
        /// than a user cancel are logged and the next string is tried.
        /// </summary>
        public static bool TryRemoveIAPackage(string productCode, IInstallerFactory installerFactory)
        {
            foreach (var uninstallString in GetUninstallStrings(productCode))
            {
                try
                {
                  if(installerFactory.CreateFromUninstallString(InstallerType.IA, uninstallString).UninstallPackageSilent())
                  {
                    return(true);
                  }
                }
                catch (InstallerException e) 
                {
                  Logger.WriteErrorLog(e.Message);
                }
                catch (Win32Exception e)
                {
                  // Win32Exception.NativeErrorCode holds the Win32 error code, which is compared
                  // here against the raw value 1223.
                  if (e.NativeErrorCode == 1223)
                  {
                    // 1223 is the error code for "cancelled by user", in which case we should re-raise the exception
                    // so the overall update operation fails
                    throw;
                  }

                  // ignore and continue
                  Logger.WriteErrorLog(string.Format("{0}, Error Code: {1}", e.Message, e.ErrorCode));
                }
            }

            return (false);
        }

        /// <summary>
        /// Unlike TryRemoveIAPackage, this returns the result of the first string that yields an
        /// installer, so a false from that run ends the loop. Only exceptions move on to the next
        /// string.
        /// </summary>
        public static bool TryRemoveMsiPackage(string productCode, IInstallerFactory installerFactory)
        {
            foreach (var uninstallString in GetUninstallStrings(productCode))
            {
                try
                {
                    return installerFactory.CreateFromUninstallString(InstallerType.Wix, uninstallString).UninstallPackageSilent();
                }
                catch (InstallerException e)
                {
                  Logger.WriteErrorLog(e.Message);
                }
                catch (Win32Exception e)
                {
                  if (e.NativeErrorCode == 1223)
                  {
                    // 1223 is the error code for "cancelled by user", in which case we should re-raise the exception
                    // so the overall update operation fails
                    throw;
                  }

                  // ignore and continue
                  Logger.WriteErrorLog(string.Format("{0}, Error Code: {1}", e.Message, e.ErrorCode));

                }
            }
            return (false);
        }

        /// <summary>
        /// Collects every non-empty UninstallString for the product across three locations and
        /// three hive views, so the same entry can appear more than once. The order is location
        /// first, then hive.
        /// </summary>
        public static IEnumerable<string> GetUninstallStrings(string productCode)
        {
            List<string> uninstallStrings = new List<string>();
            // On a 64-bit process, Registry.LocalMachine and the explicit Registry64 view open the
            // same keys, which is another source of duplicates.
            List<RegistryKey> regHives = new List<RegistryKey> { Registry.CurrentUser, Registry.LocalMachine,   RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)}; 

            foreach (var key in uninstallRegLocations)
            {
                foreach (var hive in regHives)
                {
                    var tmpKey = hive.OpenSubKey(key + productCode);
                    
                    var uninstallStr = tmpKey?.GetValue("UninstallString")?.ToString();

                    if (string.IsNullOrEmpty(uninstallStr) == false)
                    {
                        Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Found uninstall string: {0}", uninstallStr));
                        uninstallStrings.Add(uninstallStr);
                        continue;                        
                    }

                    Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Uninstall path not found at {0}\\{1}", hive.Name, key));                              
                }
            }

            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Found {0} uninstall strings.", uninstallStrings.Count));

            return (uninstallStrings);
        }

        /// <summary>
        /// Best-effort cleanup: each location's product subtree is deleted independently and errors
        /// are only logged. Opening the keys for writing needs administrator rights.
        /// </summary>
        public static void DeleteRegistryTree(string productCode)
        {
            try
            {
                foreach (var location in uninstallRegLocations)
                {
                    try
                    {
                        using (RegistryKey localReg = Registry.LocalMachine.OpenSubKey(location, true))
                        {
                            localReg?.DeleteSubKeyTree(productCode, false);
                        } 
                    }
                    catch (Exception e)
                    {
                        Logger.WriteErrorLog(e.Message);
                    }
                }

                RemovePackageCache(productCode);
            }
            catch (Exception e)
            {
                Logger.WriteErrorLog(e.Message);
            }
        }

        /// <summary>
        /// Deletes the product's cached package folder. The Package Cache path is fixed, not
        /// resolved from the environment.
        /// </summary>
        public static void RemovePackageCache(string productCode)
        {

            string regCache = @"C:\ProgramData\Package Cache\";

            try
            {
                string prodCache = regCache + productCode;

                if (Directory.Exists(prodCache))
                {
                    // Top-level files are deleted before the recursive Directory.Delete runs. If
                    // that delete fails, only the log records it.
                    RemoveFile_(prodCache);
                    Directory.Delete(prodCache, true);
                }
            }
            catch (Exception e)
            {
                Logger.WriteErrorLog(e.Message);
            }
        }

        /// <summary>
        /// Returns the product code of the first related product, or null. First() on an empty
        /// sequence throws InvalidOperationException, which is caught here.
        /// </summary>
        public static string GetProductCode(string upgradeCode)
        {
            try
            {
                var relatedProducts = ProductInstallation.GetRelatedProducts(upgradeCode);

                return relatedProducts?.First()?.ProductCode;
            }
            catch (ArgumentNullException e)
            {
                Logger.WriteErrorLog(e.Message); 

            }
            catch (InvalidOperationException e)
            {
                Logger.WriteErrorLog(e.Message);
            }
            return (null);
        }

        // Remove Data/File from ProgrammData folder
        private static void RemoveFile_(string path)
        {

            try
            {
                DirectoryInfo di = new DirectoryInfo(path);

                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
            }
            catch (Exception e)
            {
                Logger.WriteErrorLog(e.Message);
            }
        }
    }
}
