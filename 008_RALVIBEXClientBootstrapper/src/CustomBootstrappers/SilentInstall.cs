/*
 * Runs a WiX Burn bootstrapper engine through detect, plan and apply without a user interface. The
 * constructor attaches the event handlers and then starts detection. The detect handlers record
 * install flags on the CustomBootstrapper and capture the ProductCode of the first related
 * downgrade, upgrade or repair bundle. Install or Uninstall requests a plan, and OnPlanComplete_
 * starts Apply when planning succeeded. OnApplyComplete_ then removes leftover registry entries
 * for that ProductCode, sets FinishResult and marks IsCompleted. Most handlers catch and log their
 * exceptions, so engine failures surface through the log and FinishResult rather than as thrown
 * errors.
 */
using System;
using System.Windows.Threading;
using Microsoft.Win32;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SyviRix;
using RALVIBEXClientBootstrapper.Properties;
using RALVIBEX.Wix.Logger;

namespace RALVIBEXClientBootstrapper.CustomBootstrappers
{
    /// <summary>
    /// Owns the event subscriptions on the bootstrapper and the dispatcher it is given, and
    /// releases both in Dispose.
    /// </summary>
    class SilentInstall : IDisposable
    {
        /// <summary>
        /// Set when any executed package reports RestartRequired; it is never cleared once set.
        /// </summary>
        private bool m_isRestartRequired = false;
        /// <summary>
        /// Guards Dispose so that unhooking and dispatcher shutdown happen at most once.
        /// </summary>
        private bool m_isDisposed = false;
        /// <summary>
        /// Constructor                
        /// </summary>
        public SilentInstall(Dispatcher bootstrapperDispatcher, BootstrapperApplication bootstrapper)
        {
            BootstrapperDispatcher = bootstrapperDispatcher;
            Bootstrapper = bootstrapper;

            // Handlers are attached before Detect is called so that none of the detect events are
            // missed.
            Bootstrapper.DetectPackageComplete += OnDetectPackageComplete_;
            Bootstrapper.DetectRelatedBundle += BootstrapperDetectRelatedBundle_;
            Bootstrapper.DetectBegin += BootstrapperDetectBegin_;
            Bootstrapper.Error += BootstrapperError_;
            Bootstrapper.ExecuteMsiMessage += BootstrapperExecuteMsiMessage_;
            Bootstrapper.ExecutePackageBegin += BootstrapperExecutePackageBegin_;
            Bootstrapper.ExecutePackageComplete += BootstrapperExecutePackageComplete_;
            Bootstrapper.ApplyComplete += OnApplyComplete_;
            Bootstrapper.PlanComplete += OnPlanComplete_;

            // Detection results arrive only through the handlers above, which fill in ProductCode
            // and the install flags on the CustomBootstrapper.
            Bootstrapper.Engine.Detect();
        }
        
        public BootstrapperApplication Bootstrapper { get; private set; }

        public Dispatcher BootstrapperDispatcher { get; private set; }

        /// <summary>
        /// Only OnApplyComplete_ assigns this, and only to Success when apply status is exactly 0;
        /// otherwise it keeps its default or any value a caller set.
        /// </summary>
        public SyviRix.GalrarelInstallerExitCode FinishResult { get; set; }

        /// <summary>
        /// Product Code that will be updated by upgrade or downgraded by rollback
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Indicate if ProductCode already populated by downgrade related bundle 
        /// </summary>
        public bool IsDowngrade { get; set; }

        /// <summary>
        /// Indicate if ProductCode already populated by upgrade related bundle
        /// </summary>
        public bool IsUpgrade { get; set; }

        /// <summary>
        /// Indicate if it had run to completion.
        /// </summary>
        public bool IsCompleted { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If unhooking or shutdown throws, the exception is logged and m_isDisposed stays false,
        /// so a later call tries again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (m_isDisposed)
                    return;

                // The finalizer passes false, which skips the unhooking and shutdown and only
                // marks the object disposed.
                if (disposing)
                {
                    if (Bootstrapper != null)
                    {
                        Bootstrapper.DetectPackageComplete -= OnDetectPackageComplete_;
                        Bootstrapper.DetectRelatedBundle -= BootstrapperDetectRelatedBundle_;
                        Bootstrapper.DetectBegin -= BootstrapperDetectBegin_;
                        Bootstrapper.ExecutePackageBegin -= BootstrapperExecutePackageBegin_;
                        Bootstrapper.ExecutePackageComplete -= BootstrapperExecutePackageComplete_;
                        Bootstrapper.ApplyComplete -= OnApplyComplete_;
                        Bootstrapper.PlanComplete -= OnPlanComplete_;
                        Bootstrapper.Error -= BootstrapperError_;
                        Bootstrapper.ExecuteMsiMessage -= BootstrapperExecuteMsiMessage_;
                        // After this, Install and Uninstall hit a null Bootstrapper; they catch
                        // and log the resulting exception.
                        Bootstrapper = null;
                    }
                    if (BootstrapperDispatcher != null)
                    {
                        // Begins shutting down the dispatcher's processing, so work queued to it
                        // afterwards will not run.
                        BootstrapperDispatcher.InvokeShutdown();
                        BootstrapperDispatcher = null;
                    }
                }
                m_isDisposed = true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        ~SilentInstall()
        {
            Dispose(false);
        }

        /// <summary>
        /// Planning is asynchronous: Plan returns at once, and OnPlanComplete_ carries the result
        /// on to Apply. A true argument plans Repair, and false or omitted plans Install.
        /// </summary>
        internal void Install(bool bDoRepair = false)
        {
            try
            {
                Bootstrapper.Engine.Plan(bDoRepair ? LaunchAction.Repair : LaunchAction.Install);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same plan-then-apply chain as Install, using the Uninstall action.
        /// </summary>
        internal void Uninstall()
        {
            try
            {
                Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Each path is opened writable under HKLM, and the subkey named ProductCode is deleted
        /// with all its children. A missing parent key is skipped, and a missing subkey is ignored
        /// because throwOnMissingSubKey is false.
        /// </summary>
        private void DeleteRegistryTree_(string[] keyspath)
        {
            try
            {
                foreach (string strPath in keyspath)
                {
                    // A separate try for each path lets a failure on one key, such as access
                    // denied, leave the remaining paths still processed.
                    try
                    {
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(strPath, true))
                        {
                            if (key != null)
                            {
                                key.DeleteSubKeyTree(ProductCode, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteErrorLog(ex.Message);
                    }
                }

                // delete package cache from dependents key.
                RemoveRALVIBEXClient.RemovePackageCache(ProductCode);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }
 

        #region Event Handler

        /// <summary>
        /// The flag is only ever set to true; absent packages or other package IDs leave it
        /// unchanged.
        /// </summary>
        private void OnDetectPackageComplete_(object sender, DetectPackageCompleteEventArgs e)
        {
            try
            {
                if (e.State == PackageState.Present)
                {
                    if (e.PackageId == "GalrarelControlCenterClientSetupId")
                    {
                        ((CustomBootstrapper)Bootstrapper).IsRALVIBEXClientInstalled = true;
                    }
                }

            }
            catch(Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }

        }

        private void BootstrapperDetectRelatedBundle_(object sender, DetectRelatedBundleEventArgs e)
        {
            /*Downgrade - Related Bundle Operation Downgrade*/
            /*MajorUpgrade and Repair - Related Bundle Operation Upgrade */
            try
            {
                // Only the first detected related bundle provides the ProductCode.
                if (string.IsNullOrEmpty(ProductCode))
                {
                    // Operations other than these three leave ProductCode empty, so a later
                    // related bundle can still supply it. For example, a Downgrade followed by a
                    // MajorUpgrade sets IsDowngrade and takes the first bundle's code, and the
                    // second bundle is ignored.
                    switch (e.Operation)
                    {
                        // from WiX Toolset code reference it is using = value as comparison instead of flags.                   
                        case RelatedOperation.Downgrade:
                            {
                                IsDowngrade = true;
                                ProductCode = e.ProductCode;
                                break;
                            }
                        case RelatedOperation.MajorUpgrade:
                        case RelatedOperation.Repair:
                            {
                                IsUpgrade = true;
                                ProductCode = e.ProductCode;
                                break;
                            }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// e.Installed reports whether this bundle is already installed. Unlike most handlers here,
        /// a failed cast in this method is not caught.
        /// </summary>
        private void BootstrapperDetectBegin_(object sender, DetectBeginEventArgs e)
        {
            if (e.Installed)
            {
                ((CustomBootstrapper)Bootstrapper).IsRALVIBEXBoostrapperInstalled = true;
            }
        }

        private void BootstrapperExecutePackageBegin_(object sender, ExecutePackageBeginEventArgs e)
        {
            try
            {
                // Packages the engine marks as not to be executed are answered with Cancel;
                // otherwise Result keeps its default.
                if (!e.ShouldExecute)
                {
                    e.Result = Result.Cancel;
                }
            }
            catch(Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        private void BootstrapperExecuteMsiMessage_(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ExecuteMsiMessageEventArgs e)
        {
            try
            {
                // Only these four severe message types are logged; progress and informational MSI
                // messages are ignored.
                switch (e.MessageType)
                {
                    case InstallMessage.FatalExit:
                    case InstallMessage.Error:
                    case InstallMessage.FilesInUse:
                    case InstallMessage.OutOfDiskSpace:
                        {
                            Logger.WriteErrorLog("Error " + e.Message);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        private void BootstrapperError_(object sender, ErrorEventArgs e)
        {
            // Not wrapped in try/catch, so any logger exception escapes to the engine.
            Logger.WriteErrorLog("Error: " + e.ErrorMessage);
        }

        private void BootstrapperExecutePackageComplete_(object sender, ExecutePackageCompleteEventArgs e)
        {
            try
            {
                if (e.Restart == ApplyRestart.RestartRequired)
                {
                    m_isRestartRequired = true;
                }
                // A negative status is a failed HRESULT; answering Cancel tells the engine to stop
                // instead of continuing past the failed package.
                if (e.Status < 0)
                {
                    e.Result = Result.Cancel;
                    // The package ID is compared case-insensitively, so "net462" also triggers the
                    // Windows Update message.
                    if (0 == String.Compare(e.PackageId, "Net462", StringComparison.OrdinalIgnoreCase))
                    {
                        Logger.WriteErrorLog("Error: " + Resources.WindowsUpdateRequired);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        private void OnApplyComplete_(object sender, ApplyCompleteEventArgs e)
        {
            try
            {
                // Detaching first makes the cleanup below run at most once even if ApplyComplete
                // fires again; the later removal in Dispose is then a no-op.
                Bootstrapper.ApplyComplete -= OnApplyComplete_;
                // Delete dependent keyspath only in cases of successfully downgrade/upgrade and we have ProductCode value to proceed,                 
                if ((IsDowngrade || IsUpgrade) && e.Status >= 0)
                {
                    // The dependency registrations and both the 32-bit and 64-bit Uninstall views
                    // are searched for a subkey named by ProductCode.
                    string[] keyspath = {@"SOFTWARE\Classes\Installer\Dependencies"
                                         , @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
                                         , @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"
                                        };
                    DeleteRegistryTree_(keyspath);
                }

                // on Success
                if (e.Status == 0)
                {
                    // Client registry entries are removed only when this bundle was already
                    // installed and the client package was not detected as present.
                    if (((CustomBootstrapper)Bootstrapper).IsRALVIBEXBoostrapperInstalled)
                    {
                        if (!((CustomBootstrapper)Bootstrapper).IsRALVIBEXClientInstalled)
                        {
                            RemoveRALVIBEXClient.RemoveClientRegistry();
                        }
                    }
                    FinishResult = GalrarelInstallerExitCode.Success;
                }

                // This is set whatever the apply status, but an exception earlier in the method
                // skips it.
                IsCompleted = true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        private void OnPlanComplete_(object sender, PlanCompleteEventArgs e)
        {
            try
            {
                // When planning fails, Apply is not called, so this path never reaches the cleanup
                // and IsCompleted in OnApplyComplete_.
                if (e.Status >= 0)
                {
                    // IntPtr.Zero is passed as the parent window handle because there is no UI
                    // window.
                    Bootstrapper.Engine.Apply(IntPtr.Zero);
                }
            }
            catch(Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        #endregion
    }
}
