/*
 * Drives the welcome dialog of a WiX Burn bootstrapper. It listens to the engine's detection
 * events to decide whether Install or Uninstall is offered, and it sets flags on the
 * CustomBootstrapper that ProgressViewModel reads once apply finishes. Related-bundle detection
 * stores the first upgrade or downgrade product code in DialogueService, and ProgressViewModel
 * later uses it for registry cleanup. The OK and Uninstall commands call Engine.Plan and switch to
 * the progress dialog, where the PlanComplete handler starts Apply.
 */
using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using System.Windows.Controls;
using RALVIBEXClientBootstrapper.Dialogue_Services;
using SyviRix;
using Microsoft.Deployment.WindowsInstaller;

namespace RALVIBEXClientBootstrapper
{
    public class WelcomeViewModel : ViewModelBase
    {

        #region Fields
        bool m_isInstallEnabled;
        bool m_isUninstallEnabled;
        RelayCommand m_uninstallCommand;
        RelayCommand m_exitCommand;
        RelayCommand m_okCommand;
        private string productCode = string.Empty;
        private string m_applicationNameUI = Properties.Resources.ApplicationNameUI;
        #endregion
        #region Constructor
        /// <summary>
        /// The detection handlers are attached here, so the view model has to exist before
        /// detection runs or it never sees those events.
        /// </summary>
        public WelcomeViewModel(BootstrapperApplication bootstrapper)
        {
            Bootstrapper = bootstrapper;
            Bootstrapper.DetectPackageComplete += OnDetectPackageComplete_;
            Bootstrapper.DetectRelatedBundle += BootstrapperDetectRelatedBundle_;
            Bootstrapper.DetectBegin += BootstrapperDetectBegin_;

            // This is the state before detection: install is offered. Either detection handler
            // below can flip it to uninstall.
            InstallEnabled = true;
            UninstallEnabled = false;

        }
        #endregion
        #region Properties
        public bool InstallEnabled
        {
            get
            {
                return m_isInstallEnabled;
            }
            set
            {
                m_isInstallEnabled = value;
                RaisePropertyChanged("InstallEnabled");
            }
        }
        public bool UninstallEnabled
        {
            get
            {
                return m_isUninstallEnabled;
            }
            set
            {
                m_isUninstallEnabled = value;
                RaisePropertyChanged("UninstallEnabled");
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

        /// <summary>
        /// Builds a ProductInstallation from the CustomBootstrapper's IaProductCode on every read
        /// and reports whether it is installed. If Bootstrapper is not a CustomBootstrapper, the
        /// cast yields null and the read throws.
        /// </summary>
        public bool IsPaidUpgrade
        {
            get
            {
                ProductInstallation iaProduct = new ProductInstallation((Bootstrapper as CustomBootstrapper).IaProductCode);

                return iaProduct.IsInstalled;
            }
        }

        #endregion
        #region  Command Operations
        private void UninstallExecute_()
        {
            try
            {
                // Uninstall proceeds only when the error-style confirmation returns OK. Any other
                // answer leaves the welcome dialog as it is.
                if (MessageBoxResult.OK == DialogueService.ShowErrorDialogue(Properties.Resources.AbortUninstallation, Properties.Resources.AbortUninstallationTitle))
                {
                    // Plan only queues planning. Apply is started later by ProgressViewModel's
                    // PlanComplete handler, after the progress dialog below is shown.
                    Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
                    DialogueService.CloseWelcomeViewDialog();
                    DialogueService.SetProgressStatus(Properties.Resources.ProgressStateUninstalling);
                    DialogueService.ShowProgressViewDialog();
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Records at most one related product code. Once DialogueService.ProductCode is non-empty,
        /// later downgrade or major-upgrade notifications are ignored, so this handler sets only
        /// one of IsDowngrade or IsUpgrade. Any other related operation is ignored.
        /// </summary>
        private void BootstrapperDetectRelatedBundle_(object sender, DetectRelatedBundleEventArgs e)
        {
            try
            {
                if (e.Operation == RelatedOperation.Downgrade)
                {
                    if (DialogueService.ProductCode == null || DialogueService.ProductCode == string.Empty)
                    {
                        DialogueService.IsDowngrade = true;
                        DialogueService.ProductCode = e.ProductCode;
                    }
                }
                else if (e.Operation == RelatedOperation.MajorUpgrade)
                {
                    if (DialogueService.ProductCode == null || DialogueService.ProductCode == string.Empty)
                    {
                        DialogueService.IsUpgrade = true;
                        DialogueService.ProductCode = e.ProductCode;
                    }
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Same confirmed-cancel sequence as the finish dialog, with exceptions logged instead of
        /// propagated.
        /// </summary>
        private void ExitExecute_()
        {
            try
            {
                if (DialogueService.ShowConfirmCancellationDialogue())
                {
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
        private void OkExecute_()
        {
            try
            {
                // The welcome dialog closes only if the version check lets the install go ahead.
                // Otherwise the user stays on this dialog.
                if (DoesUserAcceptInstall_())
                {
                    DialogueService.CloseWelcomeViewDialog();
                    Bootstrapper.Engine.Plan(LaunchAction.Install);
                    DialogueService.ShowProgressViewDialog();
                }
            }
            catch (Exception exc)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(exc.Message);
            }
        }

        private bool DoesUserAcceptInstall_()
        {
            var proceed = true;

            // This is the bundle's own version, taken from the engine's WixBundleVersion variable,
            // and it is compared as a Version rather than as a string.
            var bundleVersion = Bootstrapper.Engine.VersionVariables["WixBundleVersion"];

            var productInstallationCollection = ProductInstallation.GetRelatedProducts("{C236D333-763A-42A9-9871-04EAE78C0504}");
            foreach (ProductInstallation productInstallation in productInstallationCollection)
            {
                var productVersion = productInstallation.ProductVersion;
                if (productVersion != null && productVersion > bundleVersion)
                {
                    proceed = DialogueService.ShowDowngrading();
                }
                else if (productVersion != null && productVersion == bundleVersion)
                {
                    proceed = DialogueService.ShowAnotherVersionInstalled();
                }

                // Only the first related product is examined. The loop always exits after one
                // iteration.
                break;
            }
            return proceed;
        }

        /// <summary>
        /// Only the package with id GalrarelControlCenterClientSetupId counts. When it is present,
        /// the client is marked installed on the CustomBootstrapper and the buttons switch to
        /// uninstall.
        /// </summary>
        void OnDetectPackageComplete_(object sender, DetectPackageCompleteEventArgs e)
        {
            try
            {
                if (e.State == PackageState.Present)
                {
                    if (e.PackageId == "GalrarelControlCenterClientSetupId")
                    {
                        (Bootstrapper as CustomBootstrapper).IsRALVIBEXClientInstalled = true;
                        InstallEnabled = false;
                        UninstallEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                RALVIBEX.Wix.Logger.Logger.WriteErrorLog(ex.Message);
            }


        }

        /// <summary>
        /// When the bundle itself is already installed, uninstall is offered and the
        /// bundle-installed flag is set. OnApplyComplete_ in ProgressViewModel checks this flag
        /// together with the client flag.
        /// </summary>
        void BootstrapperDetectBegin_(object sender, DetectBeginEventArgs e)
        {

            if (e.Installed)
            {
                InstallEnabled = false;
                UninstallEnabled = true;
                (Bootstrapper as CustomBootstrapper).IsRALVIBEXBoostrapperInstalled = true;
            }

        }

        #endregion
        #region Commands
        public RelayCommand UninstallCommand
        {
            get
            {
                if (m_uninstallCommand == null)
                {
                    // The can-execute delegate reads UninstallEnabled, so the command is available
                    // only after detection has flipped that flag.
                    m_uninstallCommand = new RelayCommand(() => UninstallExecute_(), () => UninstallEnabled);
                }
                return m_uninstallCommand;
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
        public RelayCommand OkCommand
        {
            get
            {
                if (m_okCommand == null)
                {
                    m_okCommand = new RelayCommand(() => OkExecute_());
                }
                return m_okCommand;
            }
        }
        #endregion
    }
}
