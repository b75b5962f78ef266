/*
 * Finds earlier client installs through their uninstall registry entries and runs each uninstall
 * command it finds silently. Four fixed key paths combine three Uninstall roots (the machine's
 * 32-bit and native views, and the current user) with the two product names. GetKeysValues_ reads
 * one named value from each path in turn, storing null where nothing exists. UninstallMethod_
 * wraps every non-null Uninstall value in a cmd.exe start /wait command, and SpawnProcess_ splits
 * that command and runs it hidden, waiting for it to exit, so removals happen one after another.
 * GetInstalledVersion reuses the same lookup for DisplayVersion, RemovePackageCache deletes a
 * product's cache folder, and errors are logged rather than thrown.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using RALVIBEX.Wix.Logger;
using System.IO;

namespace RALVIBEXClientBootstrapper.CustomBootstrappers
{
    public static class RemoveRALVIBEXClient
    {
        #region Members   
        private static string ms_Client = "Galrarel Control Center Client";
        private static string ms_clientOnly = "Galrarel Control Center Client Only";

        // key look ups
        private static string ms_localClient = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";
        private static string ms_currentClient = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Uninstall\";
        private static string ms_localMsClient = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// These flag strings wrap the command line stored in the registry when the process is
        /// built, so it runs through cmd.exe with the silent flags appended.
        /// </summary>
        private static string ms_extraParam = @" UNINSTALL=TRUE /s";
        private static string ms_cmdParam = @"/C start /wait ";

        /// <summary>
        /// GetKeysValues_ reads these in a fixed order: machine 32-bit view, current user, current
        /// user Client Only, then machine native view.
        /// </summary>
        private static string ms_keyLocalClient = ms_localClient + ms_Client;
        private static string ms_keyCurrentClient = ms_currentClient + ms_Client;
        private static string ms_keyCurrentClientOnly = ms_currentClient + ms_clientOnly;
        private static string ms_keyLocalMsClient = ms_localMsClient + ms_Client;
        #endregion

        /// <summary>
        /// Removes client if found in the registry.
        /// </summary>
        public static void RemoveClientRegistry()
        {
            try
            {
                // search paths for client exisitence
                List<object> uninstallPath = GetKeysValues_("Uninstall");
                // Every non-null value found is run, so a client registered under several keys is
                // uninstalled once per key.
                UninstallMethod_(uninstallPath, ms_cmdParam, ms_extraParam);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        #region Methods
        private static List<object> GetKeysValues_(string key)
        {
            List<object> collection = new List<object>();
            // One try covers all four reads: if one throws, the later keys are skipped and the
            // list holds fewer than four entries.
            try
            {
                // Registry.GetValue returns null for a missing key, and the null default covers a
                // missing value, so an absent entry adds null instead of failing.
                collection.Add(Registry.GetValue(ms_keyLocalClient, key, null));
                collection.Add(Registry.GetValue(ms_keyCurrentClient, key, null));
                collection.Add(Registry.GetValue(ms_keyCurrentClientOnly, key, null));
                collection.Add(Registry.GetValue(ms_keyLocalMsClient, key, null));
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }

            return collection;
        }

        private static void UninstallMethod_(List<object> keys, string cmdParam, string extraParam)
        {
            // Each command finishes before the next one starts, because SpawnProcess_ waits for
            // the process to exit.
            foreach (object uninstallString in keys)
            {
                if (uninstallString != null)
                {                    
                    try
                    {
                        // An empty title comes first, as start takes a leading quoted path for the window title.
                        string uninstallPath = "cmd.exe " + cmdParam + "\"\" " + uninstallString.ToString().Trim() + extraParam;
                        // For a stored value C:\app\setup.exe, this builds: cmd.exe /C start /wait
                        // "" C:\app\setup.exe UNINSTALL=TRUE /s.
                        SpawnProcess_(uninstallPath);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteErrorLog(ex.Message);
                    }
                }
            }
        }

        private static void SpawnProcess_(string uninstallString)
        {
            try
            {
                // Empty input, or a command whose program part comes out empty, starts nothing.
                if (!String.IsNullOrEmpty(uninstallString))
                {
                    string fileName;
                    string arguments;
                    SplitCommandLine_(uninstallString, out fileName, out arguments);
                    if (String.IsNullOrEmpty(fileName))
                    {
                        return;
                    }

                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    // With UseShellExecute false the program is started directly rather than
                    // through the shell, and CreateNoWindow keeps the cmd.exe console from
                    // showing.
                    p.StartInfo = new System.Diagnostics.ProcessStartInfo
                    {
                        Arguments = arguments,
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        FileName = fileName
                    };

                    p.Start();
                    // Blocks the caller until cmd.exe exits; because of start /wait, cmd.exe
                    // itself waits for the uninstaller to finish.
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Splits an uninstall command line into the program and its arguments.
        /// </summary>
        private static void SplitCommandLine_(string commandLine, out string fileName, out string arguments)
        {
            string text = commandLine.Trim();
            int end;
            // A leading quote makes the program run to the next quote: for "C:\a b\x.exe" /q the
            // program is C:\a b\x.exe and the arguments are /q. If there is no closing quote,
            // everything after the first quote is the program and there are no arguments.
            if (text.StartsWith("\""))
            {
                end = text.IndexOf('"', 1);
                if (end < 0)
                {
                    fileName = text.Substring(1);
                    arguments = string.Empty;
                    return;
                }
                fileName = text.Substring(1, end - 1);
                arguments = text.Substring(end + 1).Trim();
            }
            else
            {
                // Unquoted text splits at the first space. Commands from UninstallMethod_ always
                // begin with cmd.exe and a space, so they land here with cmd.exe as the program
                // and the rest as arguments.
                end = text.IndexOf(' ');
                if (end < 0)
                {
                    fileName = text;
                    arguments = string.Empty;
                    return;
                }
                fileName = text.Substring(0, end);
                arguments = text.Substring(end + 1).Trim();
            }
        }

        /// <summary>
        /// Gets the user instance installed version.
        /// </summary>
        internal static string GetInstalledVersion()
        {
            // Returns the first non-null DisplayVersion in lookup order, or an empty string when
            // no key has one.
            string displayVersion = string.Empty;
            List<object> versions = GetKeysValues_("DisplayVersion");
            foreach (var version in versions)
            {
                if (version != null)
                {
                    displayVersion = version.ToString();
                    break;
                }
            }

            return displayVersion;
        }

        /// <summary>
        /// Removes the package cache of this machine.
        /// </summary>
        /// <param name="productCode">Product code</param>
        public static void RemovePackageCache(string productCode)
        {
            try
            {
                // The folder is the fixed Package Cache root joined with the product code exactly
                // as given.
                string packageCacheFolder = @"C:\ProgramData\Package Cache\" + productCode;
                if (Directory.Exists(packageCacheFolder))
                {
                    // Top-level files are deleted first; Directory.Delete with recursive set to
                    // true then removes the folder and anything left under it.
                    RemoveFile_(packageCacheFolder);
                    Directory.Delete(packageCacheFolder, true);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// safety to remove packge cache files first.
        /// </summary>
        /// <param name="path"></param>
        private static void RemoveFile_(string path)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                // Only files directly in the folder are deleted. The first delete that fails ends
                // the loop and is logged, and RemovePackageCache still attempts the folder delete.
                FileInfo[] fileInfos = directoryInfo.GetFiles();
                foreach (var fileInfo in fileInfos)
                {
                    fileInfo.Delete();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        #endregion
    }
}
