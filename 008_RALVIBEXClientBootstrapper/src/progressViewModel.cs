/*
 * Tracks an install or uninstall while the Burn engine plans and applies it, and exposes
 * percentage, status text, the current package name and Finish/Cancel availability to the progress
 * dialog. The engine drives everything through events in a fixed order: PlanComplete starts Apply,
 * Progress and the per-package callbacks then update the display, and ApplyComplete settles the
 * final state. The m_isUserCancelled flag is set by the exit command and read by every progress
 * callback, which then returns Result.Cancel to stop the engine. After a successful upgrade or
 * downgrade, ApplyComplete removes registry and package-cache leftovers for the product code
 * stored in DialogueService.
 */
using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using RALVIBEXClientBootstrapper.Dialogue_Services;
using SyviRix.Bundle;
using System.Linq;
using System.ComponentModel;
using SyviRix;
using Microsoft.Win32;
using RALVIBEX.Wix.Logger;
using RALVIBEXClientBootstrapper.CustomBootstrappers;

namespace RALVIBEXClientBootstrapper
{
    public class ProgressViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Set only by ExitExecute_. It stays true afterwards, so every later progress and package
        /// callback asks the engine to cancel.
        /// </summary>
        bool m_isUserCancelled;
        int m_progressVal;
        string m_progressState;
        bool m_isFinishEnabled;
        bool m_isCancelEnabled;
        string m_applicationName;
        RelayCommand m_finishCommand;
        RelayCommand m_exitCommand;
        /// <summary>
        /// This flag is sticky: once any package reports that a restart is required, the restart
        /// prompt is shown in OnApplyComplete_ even if later packages do not need one.
        /// </summary>
        bool m_isRestartRequired;
        private string m_applicationNameUI = Properties.Resources.ApplicationNameUI;
        #endregion
        #region Constructor
        /// <summary>
        /// The engine handlers are attached here, so this view model must exist before Plan is
        /// called or PlanComplete never triggers Apply.
        /// </summary>
        public ProgressViewModel(BootstrapperApplication bootstrapper)
        {
            try
            {

                FinishEnabled = false;
                CancelEnabled = true;
                Bootstrapper = bootstrapper;
                Bootstrapper.Progress += BootstrapperProgress_;
                Bootstrapper.ExecutePackageBegin += BootstrapperExecutePackageBegin_;
                Bootstrapper.ExecutePackageComplete += BootstrapperExecutePackageComplete_;
                Bootstrapper.ApplyComplete += OnApplyComplete_;
                Bootstrapper.PlanComplete += OnPlanComplete_;
                Bootstrapper.Error += BootstrapperError_;
                Bootstrapper.ExecuteMsiMessage += BootstrapperExecuteMsiMessage_;

            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        #endregion
        #region Other Events
        /// <summary>
        /// Only fatal exits, errors, files-in-use and out-of-disk messages are shown, in a blocking
        /// message box. All other MSI message types pass through silently, and e.Result is left
        /// unchanged.
        /// </summary>
        private void BootstrapperExecuteMsiMessage_(object sender, ExecuteMsiMessageEventArgs e)
        {
            try
            {
                switch (e.MessageType)
                {
                    case InstallMessage.FatalExit:
                    case InstallMessage.Error:
                    case InstallMessage.FilesInUse:
                    case InstallMessage.OutOfDiskSpace:
                        MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Shows every engine error without changing e.Result, so the engine applies its default
        /// handling once the box is closed.
        /// </summary>
        private void BootstrapperError_(object sender, ErrorEventArgs e)
        {
            MessageBox.Show(e.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        #endregion
        #region Events

        void BootstrapperProgress_(object sender, ProgressEventArgs e)
        {
            try
            {
                ProgressPercentage = e.OverallPercentage;

                // Finish becomes available only at exactly 100 percent. Any lower value re-enables
                // Cancel instead.
                if (e.OverallPercentage == 100)
                {
                    FinishEnabled = true;
                    CancelEnabled = false;
                }
                else
                {
                    FinishEnabled = false;
                    CancelEnabled = true;
                }

                try
                {
                    // During uninstall the status text is replaced on every progress tick.
                    if(this.Bootstrapper != null && Bootstrapper.Command.Action == LaunchAction.Uninstall)
                     {
                        ProgressState = Properties.Resources.ProgressStateUninstalling;

                    }
                }
                catch (Exception ex)
                {
                    RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
                }



                // A user cancel overrides the 100 percent case above, so Finish stays disabled
                // while the engine rolls back.
                if (m_isUserCancelled)
                {
                    e.Result = Result.Cancel;
                    FinishEnabled = false;
                    CancelEnabled = true;
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the package's display name by PackageId in BundleInfo.BundledPackages. If
        /// nothing matches or the list is null, FirstOrDefault yields null and the previous name is
        /// kept.
        /// </summary>
        void BootstrapperExecutePackageBegin_(object sender, ExecutePackageBeginEventArgs e)
        {
            try
            {
                BundledPackage package = null;

                if (this.Bootstrapper != null)
                {
                    if (this.Bootstrapper is CustomBootstrapper)
                    {
                        if ((this.Bootstrapper as CustomBootstrapper).BundleInfo.BundledPackages != null)
                        {
                            package = ((this.Bootstrapper  as CustomBootstrapper).BundleInfo.BundledPackages).FirstOrDefault<BundledPackage>(x => x.PackageId == e.PackageId);
                        }
                    }
                }

                if (package != null)
                {
                    ApplicationName = package.DisplayName;
                }
                   

                // The package is cancelled both after a user cancel and when the engine reports it
                // should not execute.
                if (m_isUserCancelled || !e.ShouldExecute)
                {
                    e.Result = Result.Cancel;
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        void BootstrapperExecutePackageComplete_(object sender, ExecutePackageCompleteEventArgs e)
        {

            try
            {
                // The name is cleared as each package finishes, so only the package currently
                // running is shown.
                ApplicationName = string.Empty;
                if (e.Restart == ApplyRestart.RestartRequired)
                {
                    m_isRestartRequired = true;
                }

                // A negative Status is a failing HRESULT. It cancels the remaining work in the
                // same way a user cancel does.
                if (m_isUserCancelled || e.Status < 0)
                {
                    e.Result = Result.Cancel;
                }

                // The package id is compared case-insensitively, so "net462" also matches. The
                // Windows Update message appears only when that package fails.
                if (e.Status < 0 && string.Compare(e.PackageId, "Net462", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    MessageBox.Show(Properties.Resources.WindowsUpdateRequired, Properties.Resources.WindowsUpdateRequiredTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }


        /// <summary>
        /// The handler unsubscribes itself first, so it runs once per view model even if apply
        /// completes again.
        /// </summary>
        void OnApplyComplete_(object sender, ApplyCompleteEventArgs e)
        {
            try
            {
                Bootstrapper.ApplyComplete -= OnApplyComplete_;

                // Cleanup for a downgrade runs only on success and uses the product code captured
                // during related-bundle detection.
                if (DialogueService.IsDowngrade && e.Status >= 0)
                {
                    var keyspath = new string[]
                    {
                        "SOFTWARE\\Classes\\Installer\\Dependencies",
                        "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall",
                        "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall"
                    };

                    DeleteRegistryTree_(keyspath, DialogueService.ProductCode);
                }

                // An upgrade gets the same cleanup as a downgrade. Because WelcomeViewModel sets
                // at most one of the two flags, only one of these blocks runs.
                if (DialogueService.IsUpgrade && e.Status >= 0)
                {
                    var keyspath = new string[]
                    {
                        "SOFTWARE\\Classes\\Installer\\Dependencies",
                        "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall",
                        "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall"
                    };

                    DeleteRegistryTree_(keyspath, DialogueService.ProductCode);
                }

                // On failure the dialog shows a cancelled state with zero progress and only Finish
                // enabled.
                if (e.Status < 0)
                {
                    FinishEnabled = true;
                    CancelEnabled = false;
                    ProgressPercentage = 0;
                    ProgressState = Properties.Resources.ProgressStateCancelled;
                    ApplicationName = Properties.Resources.SetupCancelled;
                }
                // The final success state is set only for a Status of exactly 0. A positive Status
                // still triggers the cleanup above but changes neither the progress nor the
                // buttons.
                if (e.Status == 0)
                {
                    // The client registry is removed only when the bundle was detected as
                    // installed but the client package was not.
                    if ((Bootstrapper as CustomBootstrapper).IsRALVIBEXBoostrapperInstalled)
                    {
                        if (!(Bootstrapper as CustomBootstrapper).IsRALVIBEXClientInstalled)
                        {
                            RemoveRALVIBEXClient.RemoveClientRegistry();
                        }
                    }
                    ProgressPercentage = 100;
                    FinishEnabled = true;
                    CancelEnabled = false;

                }

                // When the user accepts with OK, Result.Restart lets the engine restart the
                // machine. Any other answer leaves the restart to the user.
                if (m_isRestartRequired || e.Restart == ApplyRestart.RestartRequired)
                {
                    if (System.Windows.MessageBoxResult.OK == DialogueService.ShowRestartRequired(Properties.Resources.RestartRequired, Properties.Resources.RestartRequiredTitle))
                    {
                        e.Result = Result.Restart;
                    }
                }

            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Apply starts only when planning succeeded. On a failed plan nothing is applied and the
        /// dialog is not updated.
        /// </summary>
        void OnPlanComplete_(object sender, PlanCompleteEventArgs e)
        {
            try
            {
                if (e.Status >= 0)
                {


                    try
                    {
                        // For an uninstall with no UI or an embedded UI, the completion state is
                        // set before Apply starts.
                        if (Bootstrapper.Command.Action == LaunchAction.Uninstall && (Bootstrapper.Command.Display == Display.None || Bootstrapper.Command.Display == Display.Embedded))
                        {
                            ProgressPercentage = 100;
                            FinishEnabled = true;
                            CancelEnabled = false;

                        }
                    }
                    catch (Exception ex)
                    {
                        RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
                    }


                    // A zero window handle is passed as the parent for any UI the engine shows
                    // during apply.
                    Bootstrapper.Engine.Apply(IntPtr.Zero);

                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Each setter below raises change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string ProgressState
        {
            get
            {
                return m_progressState;
            }
            set
            {
                m_progressState = value;
                RaisePropertyChanged("ProgressState");
            }
        }
        public bool FinishEnabled
        {
            get
            {
                return m_isFinishEnabled;
            }
            set
            {
                m_isFinishEnabled = value;
                RaisePropertyChanged("FinishEnabled");
            }
        }
        public bool CancelEnabled
        {
            get
            {
                return m_isCancelEnabled;
            }
            set
            {
                m_isCancelEnabled = value;
                RaisePropertyChanged("CancelEnabled");
            }
        }
        public int ProgressPercentage
        {
            get
            {
                return m_progressVal;
            }
            set
            {
                m_progressVal = value;
                RaisePropertyChanged("ProgressPercentage");
            }
        }

        public string ApplicationName
        {
            get
            {
                return m_applicationName;
            }
            set
            {
                m_applicationName = value;
                RaisePropertyChanged("ApplicationName");
            }
        }

        public BootstrapperApplication Bootstrapper { get; private set; }

        public string ApplicationNameUI
        {
            get
            {
                return m_applicationNameUI;
            }
        }

        #endregion
        #region Command Operations

        /// <summary>
        /// Besides the shared cancel sequence, this sets m_isUserCancelled so that any engine
        /// callbacks still arriving return Cancel.
        /// </summary>
        private void ExitExecute_()
        {
            try
            {
                if (DialogueService.ShowConfirmCancellationDialogue())
                {
                    m_isUserCancelled = true;
                    DialogueService.FinishResult = GalrarelInstallerExitCode.E_CANCELLED;
                    DialogueService.BootstrapperDispatcher.InvokeShutdown();

                    var dialog = new DialogueService();
                    dialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Removes the subkey named by the product code under each HKLM path, then clears the
        /// product's package cache. A missing parent key is skipped. A missing product subkey
        /// raises no exception because throwOnMissingSubKey is false. Each key has its own try, so
        /// a failure on one path is logged and the remaining paths are still processed.
        /// </summary>
        private void DeleteRegistryTree_(string[] keyspath, string productCode)
        {
            try
            {
                foreach (string p in keyspath)
                {
                    try
                    {
                        // The key is opened writable because deleting subkeys needs write access.
                        using (var key = Registry.LocalMachine.OpenSubKey(p, true))
                        {
                            if (key == null) continue;
                            key.DeleteSubKeyTree(productCode, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
                    }
                }

                RemoveRALVIBEXClient.RemovePackageCache(productCode);


            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Moves from the progress dialog to the finish dialog, then constructs and disposes a
        /// DialogueService.
        /// </summary>
        private void FinishExecute_()
        {
            try
            {
                DialogueService.CloseProgressViewDialog();
                DialogueService.ShowFinishViewDialog();

                var dialog = new DialogueService();
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// The Finish command has no can-execute delegate, so its availability in the dialog
        /// depends on binding to FinishEnabled.
        /// </summary>
        public RelayCommand FinishCommand
        {
            get
            {
                if (m_finishCommand == null)
                {
                    m_finishCommand = new RelayCommand(() => FinishExecute_());
                }
                return m_finishCommand;
            }
        }

        public RelayCommand ExitCommand
        {
            get
            {
                if (m_exitCommand == null)
                {
                    m_exitCommand = new RelayCommand(() => ExitExecute_());
                }
                return m_exitCommand;
            }
        }
        #endregion




    }
}
