/*
 * Implements a custom WiX Burn bootstrapper application; subclasses supply the product codes, the
 * mutex name, the configuration file name and the visible and hidden run logic. Run first checks
 * for elevation. An unelevated process either quits, when it runs under a network or local service
 * account, or relaunches itself with "runas" and quits. An elevated process attaches the
 * ResolveSource, PlanBegin and ApplyComplete handlers, copies name=value command-line options into
 * Burn string variables, and then runs the UI or silent flow while a named mutex is held. During
 * install or repair planning it copies the configuration file of an existing IA product to the
 * temp folder and tries to uninstall that product; after apply it deletes stale uninstall registry
 * entries that share the bundle upgrade code. State shared between these steps lives in the Burn
 * engine variables, the BundleInfo singleton and the ms_mutex field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using RALVIBEX.Wix.Logger;
using SyviRix.Installer;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;

using BundleInfo = SyviRix.Bundle.BundleInfo;
using SyviRix.Bundle;


namespace SyviRix
{
    /// <summary>
    /// Base for a concrete bootstrapper: the Burn engine calls Run, and everything else is reached
    /// from Run or from the engine events it subscribes.
    /// </summary>
    public abstract class SyviRix : BootstrapperApplication
    {
        /// <summary>
        /// The factory created here is the one TryRemoveIAPackage_ passes to PackageUtil when it
        /// removes the IA product.
        /// </summary>
        public SyviRix()
        {
            m_installerFactory = new InstallerFactory();
        }

        /// <summary>
        /// Exposes the singleton that m_bundleInfo takes from BundleInfo.GetInstance when the
        /// object is built; ResolveSource_ and HealRegistryItems_ read package and upgrade-code
        /// data from it.
        /// </summary>
        public BundleInfo BundleInfo
        {
            get
            {
                return m_bundleInfo;
            }
        }
        /// <summary>
        /// Each of these code properties returns a fixed braced GUID string unless a subclass
        /// overrides it.
        /// </summary>
        public virtual string ServerUpgradeCode
        {
            get
            {
                return "{8EECC2F8-67A7-4853-BAE3-66B15544D059}";
            }
        }

        public virtual string IAClientProductCode
        {
            get
            {
                return "{7E84C38A-25FF-42C8-AD63-09A9CB3F9D17}";
            }
        }

        public virtual string WixClientUpgradeCode
        {
            get
            {
                return "{C236D333-763A-42A9-9871-04EAE78C0504}";
            }
        }

        /// <summary>
        /// A null or empty value makes BootstrapperPlanBegin_ skip both the configuration copy and
        /// the IA removal.
        /// </summary>
        public abstract String IaProductCode { get; }
        /// <summary>
        /// A get-only auto-property with no initializer, so it yields null unless a subclass
        /// overrides it.
        /// </summary>
        public virtual String BaseUpgradeCode { get; }
        protected abstract string GetUninstallRegistryPath_ { get; }
        /// <summary>
        /// The same name is used both to find the file in the IA install folder and to name its
        /// copy in the temp folder, so a copy from an earlier run is overwritten.
        /// </summary>
        protected abstract string ConfigurationFileName { get; }
        protected IInstallerFactory InstallerFactory { get { return m_installerFactory; } }
        /// <summary>
        /// Name of the mutex used for duplicate detection; a second process that opens the same
        /// name gets createdNew false and exits.
        /// </summary>
        protected abstract string GalrarelInstallerMutexId { get; }
        /// <summary>
        /// Called only when the display mode is neither None nor Embedded.
        /// </summary>
        protected abstract void ShowAlreadyRunningDialog_();
        /// <summary>
        /// Whatever these run methods return is passed unchanged to Engine.Quit as the bundle's
        /// exit code.
        /// </summary>
        protected abstract GalrarelInstallerExitCode GalrarelVisibleRun_();
        protected abstract GalrarelInstallerExitCode GalrarelHiddenRun_();
        /// <summary>
        /// Performs the same role check as IsAdmin_, but it is static and writes no log entry.
        /// </summary>
        protected static bool UserIsRunningAsAdmin
        {
            get
            {
                WindowsIdentity    identity  = WindowsIdentity.GetCurrent();
                WindowsPrincipal   principal = new WindowsPrincipal(identity);
                return             principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>
        /// The logger is set up first because every later step writes to it, and it is disposed
        /// only after all paths have asked the engine to quit.
        /// </summary>
        protected override void Run()
        {
            Logger.IntializeLogger(this);

            Logger.WriteLog(LogLevel.Standard, "Welcome to the Galrarel Custom Bootstrapper.");

            // If we're running as admin
            if (IsAdmin_())
            {
                // Setup events
                ResolveSource += ResolveSource_;
                // Handlers are attached before ParseCliOptions_ and GalrarelRun_ so that they are
                // in place before planning or applying starts.
                PlanBegin += BootstrapperPlanBegin_;
                ApplyComplete += BootstrapperApplyComplete_;

                // Parse CLI options
                ParseCliOptions_();

                // Run the bootstrapper
                GalrarelRun_();
            }
            else
            {
                var accountName = GetRunningAsAccountName();
                if (accountName.Equals(k_networkServiceName, StringComparison.CurrentCultureIgnoreCase) ||
                    accountName.Equals(k_localServiceName, StringComparison.CurrentCultureIgnoreCase))
                {
                    Logger.WriteLog(LogLevel.Error,
                        "Detected installer running as NT Service, shutting down...");
                    // No elevation is tried for these service accounts; the process ends with the
                    // Failure code instead.
                    Engine.Quit( (int)ActionResult.Failure);
                }
                else
                {
                    // Need to relaunch the bootstrapper as an administrator
                    RunAsAdmin_();
                    // The unelevated copy always quits with NotExecuted, even when the elevated
                    // launch failed, because RunAsAdmin_ only logs a Win32Exception.
                    Engine.Quit( (int)ActionResult.NotExecuted );
                }
            }

            Logger.Dispose();
        }

        /// <summary>
        /// Releases the single-instance mutex before quitting. The field is cleared before Close so
        /// a repeated call finds null and does not close the handle twice; any exception is logged,
        /// not rethrown.
        /// </summary>
        private void Exit_(GalrarelInstallerExitCode actionResult)
        {
            try
            {
                if (ms_mutex != null)
                {
                    var mutex = ms_mutex;
                    ms_mutex = null;
                    mutex.Close();
                }
                
                Engine.Quit((int) actionResult);
            }
            catch (Exception exception)
            {
                Logger.WriteErrorLog(exception.Message);
            }
        }

        /// <summary>
        /// Returns true when another copy is already running; Exit_ has then already been called.
        /// </summary>
        private bool GalrarelInstallerAlreadyRunning_()
        {
            // Uninstall never takes the mutex, so it is never blocked by a running installer and
            // leaves ms_mutex null.
            if (Command.Action == LaunchAction.Uninstall)
            {
                return false; // Skip for uninstall flow
            }
            bool createdNew = false;
            // initiallyOwned is true, so a process that creates the mutex owns it at once; the
            // handle stays in ms_mutex, which keeps the name in use while the handle is open.
            ms_mutex = new Mutex(true, GalrarelInstallerMutexId, out createdNew);
            if (!createdNew)
            {
                Logger.WriteErrorLog("This Galrarel installer is already running on the system.");
                // In silent or embedded runs the duplicate is only logged, with no dialog.
                if (Command.Display != Display.None && Command.Display != Display.Embedded)
                {
                    ShowAlreadyRunningDialog_();
                }
                // Exit_ has already asked the engine to quit, so callers must return at once when
                // this method returns true.
                Exit_(GalrarelInstallerExitCode.NotExecuted);
                return true;
            }
            return false;
        }

        /// <summary>
        /// IsInRole checks the current token, so an administrator account running without elevation
        /// under UAC gets false here and takes the relaunch path.
        /// </summary>
        private bool IsAdmin_()
        {
            bool isAdmin = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            Logger.WriteLog(LogLevel.Standard, $"Running as admin? {isAdmin}");
            return isAdmin;
        }

        private void RunAsAdmin_()
        {
            // WixBundleOriginalSource is the Burn variable holding the path the bundle was started
            // from; the working directory is the text before the last backslash, so
            // "C:\setup\bundle.exe" gives "C:\setup".
            string exe = Engine.StringVariables["WixBundleOriginalSource"].ToString();
            String workingDirectory = exe.Substring(0, exe.LastIndexOf("\\"));
            Logger.WriteLog(LogLevel.Standard, "Starting new admin process from " + workingDirectory + ", " + exe);
            // Arguments that contain a space are quoted again; a trailing backslash is doubled so
            // it cannot escape the closing quote, so C:\My Dir\ becomes "C:\My Dir\\". Arguments
            // without a space pass through unchanged.
            string args = String.Join(" ", Command.GetCommandLineArgs().Select(arg => arg.Contains(" ") ? "\"" + arg + (arg.EndsWith("\\") ? "\\" : "") + "\"" : arg));
            if (Command.Display == Display.None || Command.Display == Display.Embedded)
            {
                // "/S" is prepended only when the current run is None or Embedded, so the
                // relaunched copy receives it in front of the original arguments.
                args = "/S " + args;
            }
            try
            {
                // The "runas" verb, which asks for elevation, works only through the shell, which
                // is why UseShellExecute is true.
                Process.Start(new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = exe,
                    WorkingDirectory = workingDirectory,
                    Verb = "runas",
                    Arguments = args
                });
            }
            catch (Win32Exception win32Exception)
            {
                // A declined elevation prompt arrives here as a Win32Exception and is only logged;
                // Run then quits with NotExecuted.
                Logger.WriteErrorLog($"{win32Exception.Message}, Error Code: {win32Exception.NativeErrorCode}");
            }
        }

        /// <summary>
        /// Only arguments that contain '=' become Burn string variables, and all other arguments
        /// are only logged. The split is at the first '=', so "-INSTALLDIR=C:\x" sets INSTALLDIR to
        /// "C:\x" and "/a=b=c" sets a to "b=c". When several arguments use the same name, the last
        /// one wins.
        /// </summary>
        private void ParseCliOptions_()
        {
            Logger.WriteLog(LogLevel.Standard, "CLI contained " + Command.GetCommandLineArgs().Count() + " command(s)");
            foreach (string argument in Command.GetCommandLineArgs())
            {
                if (argument.Length != 0)
                {
                    // Remove preceding dashes ('-') or forward slashes ('/') from command
                    // Example: "-silent" would become "silent"
                    var isFirstDash = StringInfo.GetNextTextElement(argument, 0);
                    string command = argument;
                    if (isFirstDash.CompareTo("-") == 0 || isFirstDash.CompareTo("/") == 0)
                    {
                        command = argument.Remove(0, 1);
                    }

                    Logger.WriteLog(LogLevel.Standard, "Command found: '" + command + "'");

                    // Custom commands need to be set to string variables to be read by the WIX Toolset Burn engine.
                    if (command.Contains('='))
                    {
                        var variableName = command.Substring(0, command.IndexOf('='));
                        var val = command.Substring(command.IndexOf('=') + 1);

                        Engine.StringVariables[variableName] = val;
                    }
                }
                else
                {
                    Logger.WriteLog(LogLevel.Error, "Found empty command string");
                }
            }

            Logger.WriteLog(LogLevel.Standard, "Done parsing CLI options");
        }

        /// <summary>
        /// Event handler for when the WIX BootstrapperApplicationAPI tells us that
        /// the planning for the installation/uninstallation/changing has started.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void BootstrapperPlanBegin_(object sender, PlanBeginEventArgs e)
        {
            // Planning for other actions, such as uninstall, bypasses the IA check entirely.
            if (Command.Action == LaunchAction.Install || Command.Action == LaunchAction.Repair)
            {
                try
                {
                    if (string.IsNullOrEmpty(IaProductCode))
                    {
                        return;
                    }
                    // The configuration is copied before the removal attempt, while the file is
                    // still in the IA install location.
                    CopyIAConfig_();
                    ActionResult result = TryRemoveIAPackage_(IaProductCode);
                    // SkipRemainingActions means the product was not found, so planning continues.
                    // UserExit, Failure and NotExecuted cancel the plan, and Success lets planning
                    // continue silently.
                    if (ActionResult.SkipRemainingActions == result)
                    {
                        Logger.WriteLog(LogLevel.Standard,
                            $"IA Product code {IaProductCode} is NOT installed.");
                    }
                    else if (ActionResult.UserExit == result || ActionResult.Failure == result ||
                        ActionResult.NotExecuted == result)
                    {
                        // Setting Cancel stops planning, and the quit code reuses the removal
                        // result, so for example a cancelled removal exits with the UserExit
                        // value.
                        e.Result = Result.Cancel;
                        Logger.WriteErrorLog($"Failed to uninstall IA Product code {IaProductCode}, exiting bootstrapper...");
                        Engine.Quit((int)result);
                        return;
                    }
                }
                catch(Exception exception)
                {
                    // Any exception, including one from CopyIAConfig_, ends the bundle with
                    // Failure without setting e.Result.
                    Logger.WriteErrorLog(exception.ToString());
                    Engine.Quit((int)ActionResult.Failure);
                    return;
                }
            }
        }

        /// <summary>
        /// Maps the removal outcome to an ActionResult. SkipRemainingActions means not installed
        /// and Success means removed. NotExecuted covers PackageUtil returning false and any
        /// Win32Exception other than k_errorCancelled. UserExit means the user cancelled, and
        /// Failure covers any other exception.
        /// </summary>
        protected virtual ActionResult TryRemoveIAPackage_(string iaProductCode)
        {
            try
            {
                if (!PackageUtil.DetectIAInstallation(iaProductCode))
                {
                    return ActionResult.SkipRemainingActions;
                }

                Logger.WriteLog(LogLevel.Standard,
                    $"IA Product code {iaProductCode} is installed to {PackageUtil.GetIAInstallLocation(iaProductCode)}");

                bool success = PackageUtil.TryRemoveIAPackage(iaProductCode, InstallerFactory);
                if (success)
                {
                    return ActionResult.Success;
                }
            }
            catch (Win32Exception win32Exception)
            {
                // The log shows ErrorCode, while the cancel test below uses NativeErrorCode, the
                // underlying Win32 code.
                Logger.WriteErrorLog($"{win32Exception.Message}, Error Code: {win32Exception.ErrorCode}");
                // Do not mark it as failure, user might try to retry after skip
                if (win32Exception.NativeErrorCode == k_errorCancelled)
                {
                    return ActionResult.UserExit;
                }
            }
            catch (Exception exception)
            {
                Logger.WriteErrorLog(exception.Message);
                return ActionResult.Failure;
            }

            return ActionResult.NotExecuted;
        }
        /// <summary>
        /// Removes the tool copy that MoveIconRefreshTool_ placed in the install folder; a failure
        /// is logged and does not propagate.
        /// </summary>
        protected void DeleteIconRefreshTool_(String installLocation)
        {
            try
            {
                File.Delete(Path.Combine(installLocation, ms_iconRefreshTool));
            }
            catch (Exception exception)
            {
                Logger.WriteErrorLog(exception.Message);
            }
        }
        /// <summary>
        /// %windir%\Sysnative lets a 32-bit process on 64-bit Windows reach the real 64-bit
        /// System32 without file system redirection.
        /// </summary>
        protected string GetSystemFolder64_()
        {
            return Environment.ExpandEnvironmentVariables(@"%windir%\Sysnative");
        }

        /// <summary>
        /// Returns true only when the copy succeeds; any exception, such as a missing source, is
        /// logged and gives false.
        /// </summary>
        protected Boolean MoveIconRefreshTool_(String installLocation)
        {
            try
            {
                string systemFolder = GetSystemFolder64_();
                string src = Path.Combine(systemFolder, ms_iconRefreshTool);
                string dest = Path.Combine(installLocation, ms_iconRefreshTool);
                Logger.WriteLog(LogLevel.Standard, "Moving " + src + " to " + dest);

                // Use copy instead of move to prevent issues, ie if explorer.exe or other tasks are hogging file
                File.Copy(src, dest, true);

                return true;
            }
            catch (Exception exception)
            {
                Logger.WriteErrorLog(exception.Message);
            }
            return false;
        }


        /// <summary>
        /// exitCode starts as Failure, so an exception thrown before either run method returns
        /// still quits with Failure. Silent runs set the IsSilentMode numeric variable to 1 before
        /// GalrarelHiddenRun_, so the variable is in place when the hidden run starts.
        /// </summary>
        private void GalrarelRun_()
        {
            BundleInfo.BundledPackages.ForEach(package =>
            {
                Logger.WriteLog(LogLevel.Standard, $"Package found: {package.DisplayName}");
            });
            GalrarelInstallerExitCode exitCode = GalrarelInstallerExitCode.Failure;
            try
            {
                if (GalrarelInstallerAlreadyRunning_())
                {
                    // No quit here, because GalrarelInstallerAlreadyRunning_ has already quit
                    // through Exit_.
                    return;
                }
                if (Command.Display == Display.None || Command.Display == Display.Embedded)
                {
                    Engine.NumericVariables["IsSilentMode"] = 1L;
                    exitCode = GalrarelHiddenRun_();
                }
                else {
                    exitCode = GalrarelVisibleRun_();
                }

                Engine.Quit((int)exitCode);
            }
            catch (Exception exception)
            {
                Logger.WriteErrorLog(exception.ToString());
                Engine.Quit((int)exitCode);
            }
        }

        /// <summary>
        /// Looks for a missing payload beside this assembly. The PayloadId is matched
        /// case-insensitively against each entry's PackageId, the first match wins, and the file is
        /// expected under that entry's Name in the assembly's folder.
        /// </summary>
        private void ResolveSource_(object sender, ResolveSourceEventArgs e)
        {
            Logger.WriteLog(LogLevel.Standard,
                $"Bootstrapper_ResolveSource: '{e.PackageOrContainerId}' '{e.PayloadId}' '{e.LocalSource}' '{e.DownloadSource}'");
                        
            try
            {
                var myPackage = m_bundleInfo.PayloadProerties.FirstOrDefault(x => string.Compare(x.PackageId, e.PayloadId, StringComparison.OrdinalIgnoreCase) == 0);

                // Every known payload property is logged on each callback, whether or not a match
                // was found.
                foreach (var prop in m_bundleInfo.PayloadProerties)
                {
                    Logger.WriteLog(LogLevel.Standard, $"'{prop.Name}' : '{prop.PackageId}'");
                }


                if (myPackage != null)
                {
                    Logger.WriteLog(LogLevel.Standard, $"Bootstrapper_ResolveSource: '{e.PayloadId}' '{myPackage.Name}'");

                    string finalLocation = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), myPackage.Name);
                    Logger.WriteLog(LogLevel.Standard, $"Bootstrapper_ResolveSource: '{e.PayloadId}' at {finalLocation}'");

                    if (File.Exists(finalLocation))
                    {
                        Logger.WriteLog(LogLevel.Standard,
                            $"Bootstrapper_ResolveSource: '{e.PayloadId}' setting local source to '{finalLocation}'");

                        // Retry makes the engine try again with the local source registered just
                        // before.
                        Engine.SetLocalSource(e.PackageOrContainerId, e.PayloadId, finalLocation);
                        e.Result = Result.Retry;
                    }
                    else
                    {
                        Logger.WriteLog(LogLevel.Standard,
                            $"Bootstrapper_ResolveSource: '{e.PayloadId}' file not found '{finalLocation}'");
                        // Error tells the engine the payload cannot be supplied from here.
                        e.Result = Result.Error;
                    }
                }
                else
                {
                    // Comment - Callback for galrarel or wix package, since we query our package -1 will be returned
                    Logger.WriteErrorLog($"Bootstrapper_ResolveSource: Failed to find package info for '{e.PayloadId}'");
                    e.Result = Result.Error;
                }
            }
            catch (System.Exception)
            {
                // Any exception during the lookup, for example from a path call, is turned into
                // Error without logging.
                e.Result = Result.Error;
            }

        }

        /// <summary>
        /// Copies the IA configuration file to the temp folder and stores that temp path in
        /// CONFIGSOURCEPATH. The variable is set only when the copy succeeds; when the file is
        /// absent or the copy fails, it keeps any earlier value.
        /// </summary>
        private void CopyIAConfig_()
        {

            string installPath = PackageUtil.GetIAInstallLocation(IaProductCode);
            Logger.WriteLog(LogLevel.Standard,
                $"IA Product code {IaProductCode} is installed to {installPath}");

            string configFile = Path.Combine(installPath, ConfigurationFileName);
            if (File.Exists(configFile))
            {
                string tempConfigFilePath = Path.Combine(Path.GetTempPath(), ConfigurationFileName);
                try
                {
                    File.Copy(configFile, tempConfigFilePath, true);
                    Logger.WriteLog(LogLevel.Standard,
                        $"Found existing configuration file at: {configFile}. Copy to {tempConfigFilePath}");
                    Engine.StringVariables["CONFIGSOURCEPATH"] = tempConfigFilePath;
                }
                catch(Exception exception)
                {
                    Logger.WriteLog(LogLevel.Standard,
                       $"Found existing configuration file at: {configFile}. Failed to copy to {tempConfigFilePath}. {exception.Message}");
                }
            }
        }

        /// <summary>
        /// Heals the registry only after install or repair, and tells HealRegistryItems_ whether
        /// apply succeeded.
        /// </summary>
        private void BootstrapperApplyComplete_(object sender, ApplyCompleteEventArgs e)
        {
            Logger.WriteLog(LogLevel.Debug, $"BootstrapperApplyComplete_ Status: {e.Status}, LaunchAction: {Command.Action}");
            if (Command.Action == LaunchAction.Install || Command.Action == LaunchAction.Repair)
            {
                HealRegistryItems_(IsResultSuccess_(e.Status));
            }
        }

        /// <summary>
        /// Decides whether an uninstall key with a matching upgrade code should be removed. It
        /// deletes when the key is not installed, has another version and the install succeeded, or
        /// is not installed, has this version and the install failed, or is installed, has another
        /// version and the install succeeded. Example: after a successful 2.0 install, a key with
        /// Installed=1 and BundleVersion 1.0 is deleted, while one with BundleVersion 2.0 is kept.
        /// A key with no BundleVersion value is always kept.
        /// </summary>
        private bool EvaluateKeyForDeletion_(RegistryKey currentKey, Version bundleVersion, bool isSuccessfulInstall)
        {
            bool isInstalled = false;
            bool isDesiredVersion = false;
            bool markForDeletion = false;
            Version currentRegBundleVersion = new Version();
            string bundleDisplayName = string.Empty;
            string[] valueNames = currentKey.GetValueNames();

            if (valueNames.Contains("Installed"))
            {
                var instKeyValue = currentKey.GetValue("Installed");
                // Only a DWORD value counts; a string "1" leaves isInstalled false.
                if (instKeyValue is Int32)
                {
                    // 1 == Bundle is installed
                    isInstalled = ((int)instKeyValue == 1);
                }
            }

            if (valueNames.Contains("BundleVersion"))
            {
                var verKeyValue = currentKey.GetValue("BundleVersion");
                if (!String.IsNullOrEmpty(verKeyValue as string))
                {
                    // Version equality compares every component, so "1.2" does not equal "1.2.0",
                    // because the unset build part is -1, not 0. A malformed string throws, and
                    // HealRegistryItems_ catches that.
                    currentRegBundleVersion = new Version(verKeyValue.ToString());
                    isDesiredVersion = currentRegBundleVersion == bundleVersion;
                }
            }
            else
            {
                Logger.WriteLog(LogLevel.Error, "Couldn't find bundle version, no comparison to make.");
                return false;
            }

            if (valueNames.Contains("DisplayName"))
            {
                var nameKeyValue = currentKey.GetValue("DisplayName");
                if (!String.IsNullOrEmpty(nameKeyValue as string))
                {
                    bundleDisplayName = nameKeyValue.ToString();
                }
            }

            if (!isInstalled && !isDesiredVersion && isSuccessfulInstall)
            {
                markForDeletion = true;
            }
            else if (!isInstalled && isDesiredVersion && !isSuccessfulInstall)
            {
                markForDeletion = true;
            }
            else if (isInstalled && !isDesiredVersion && isSuccessfulInstall)
            {
                markForDeletion = true;
            }

            if (markForDeletion)
            {
                Logger.WriteLog(LogLevel.Standard, $"Marking bundle for deletion: {bundleDisplayName}, v{currentRegBundleVersion}, installed? {isInstalled}");
            }

            return markForDeletion;
        }

        /// <summary>
        /// Walks the 32-bit uninstall keys and deletes each entry whose upgrade code equals this
        /// bundle's code when EvaluateKeyForDeletion_ says so.
        /// </summary>
        private void HealRegistryItems_(bool isSuccessfulInstall)
        {
            Logger.WriteLog(LogLevel.Standard, "Healing registry items...");

            // Loop through uninstall registry keys and delete all keys matching current upgrade code but not current version number
            string galrarelUpgradeCode = BundleInfo.BundleUpgradeCode;
            Logger.WriteLog(LogLevel.Standard, $"Current bundle upgrade code: {galrarelUpgradeCode}");

            Version galrarelUpgradeVersion = new Version(Engine.StringVariables["WixBundleVersion"].ToString());
            Logger.WriteLog(LogLevel.Standard, $"Current bundle upgrade version: {galrarelUpgradeVersion}");
            try
            {
                // Retrieve the 32-bit uninstall key through the 64-bit registry view: HKLM\SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall
                RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                // The key is opened writable because DeleteSubKeyTree is called on this parent.
                RegistryKey allUninstallKey = root.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", true);
                if (allUninstallKey != null)
                {
                    Logger.WriteLog(LogLevel.Standard, "Enumerating registry...");

                    // Convert to List of sub-keys that have 'BundleUpgradeCode' in reg
                    List<RegistryKey> subkeys = allUninstallKey.GetSubKeyNames().Select(keyName => { return allUninstallKey.OpenSubKey(keyName); }).Where(subkey => subkey.GetValueNames().Contains("BundleUpgradeCode")).ToList();
                    Logger.WriteLog(LogLevel.Standard, $"Registry healing found {subkeys.Count} bundle keys that may need deletion.");

                    foreach (var subkey in subkeys)
                    {
                        var upgradeCodeKeyValue = subkey.GetValue("BundleUpgradeCode");
                        string bundleUpgradeCode = string.Empty;
                        if (upgradeCodeKeyValue is string)
                        {
                            bundleUpgradeCode = upgradeCodeKeyValue.ToString();
                        }
                        else if (upgradeCodeKeyValue is string[])
                        {
                            // A multi-string value is joined without any separator before the
                            // comparison.
                            bundleUpgradeCode = String.Join(String.Empty, upgradeCodeKeyValue as string[]);
                        }
                        else
                        {
                            Logger.WriteLog(LogLevel.Error, "Attempted to read a bundle code which was not a string.");
                            continue;
                        }

                        // we found an Galrarel upgrade code
                        if (bundleUpgradeCode.Equals(galrarelUpgradeCode, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // BundleVersion & Installed Keys Doesn't Exist = Left over from Prior VM Cancel
                            // BundleVersion != Current Bundle && Not Installed = Return Prior Version / Cancel
                            // BundleVersion == Current Bundle && IsInstalled = Successful Install
                            if (EvaluateKeyForDeletion_(subkey, galrarelUpgradeVersion, isSuccessfulInstall))
                            {
                                // The child name is the last part of the full path, for example
                                // the trailing "{guid}" of
                                // "HKEY_LOCAL_MACHINE\...\Uninstall\{guid}".
                                string childkey = subkey.Name.Substring(subkey.Name.LastIndexOf('\\') + 1);
                                Logger.WriteLog(LogLevel.Standard, "Found Pridedor key marked as needs-healing. Deleting " + childkey + " from " + allUninstallKey.ToString());
                                // Deletes the key together with all of its subkeys.
                                allUninstallKey.DeleteSubKeyTree(childkey);
                            }
                            else
                            {
                                Logger.WriteLog(LogLevel.Standard, "Skipping healing for Galrarel key: " + subkey.ToString());
                            }
                        }
                    }
                }
                else
                {
                    Logger.WriteLog(LogLevel.Error, "Error reading Uninstall registry key. Skipping healing");
                }
            }
            catch (Exception exception)
            {
                // An exception stops the remaining enumeration, but keys already deleted stay
                // deleted.
                Logger.WriteLog(LogLevel.Error, $"Skipping healing because exception was caught during registry enumeration: {exception.Message}");
            }

            Logger.WriteLog(LogLevel.Standard, "Done healing registry items.");
        }

        /// <summary>
        /// Follows the HRESULT rule that any value of zero or more is success, so 0 counts as
        /// success and any negative status counts as failure.
        /// </summary>
        private bool IsResultSuccess_(int status)
        {
            return (status >= 0);
        }
        private string GetRunningAsAccountName()
        {
            return WindowsIdentity.GetCurrent().Name;
        }
        #region fields

        private readonly IInstallerFactory m_installerFactory;
        /// <summary>
        /// Initialised before the constructor body runs, so BundleInfo is available as soon as the
        /// object exists.
        /// </summary>
        protected BundleInfo m_bundleInfo = BundleInfo.GetInstance();
        /// <summary>
        /// An instance field despite its prefix; it holds the single-instance mutex handle and is
        /// null for uninstall runs.
        /// </summary>
        private Mutex ms_mutex = null;
        /// <summary>
        /// The Win32 ERROR_CANCELLED code, which is reported when the user cancels an operation
        /// such as an elevation prompt.
        /// </summary>
        private const int k_errorCancelled = 1223;
        private static readonly String ms_iconRefreshTool = "ie4uinit.exe";
        /// <summary>
        /// Compared case-insensitively in Run against the current account name.
        /// </summary>
        private static readonly String k_networkServiceName = @"NT AUTHORITY\NETWORK SERVICE";
        private static readonly String k_localServiceName = @"NT AUTHORITY\LOCAL SERVICE";
        #endregion
    }
}
