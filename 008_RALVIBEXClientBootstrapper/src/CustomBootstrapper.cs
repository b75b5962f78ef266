/*
 * Customizes the SyviRix bootstrapper base for the client bundle. It supplies fixed identifiers
 * (product code, uninstall registry path, configuration file name and installer mutex id) and
 * overrides the two run modes. A visible run points the static DialogueService at this instance
 * and blocks in the welcome dialog. A hidden run drives SilentInstall according to the command's
 * launch action and polls until it completes. Around the engine's apply phase, ApplyBegin looks
 * for a related installed 7.2.x product and, if one is found, calls MoveIconRefreshTool_ with its
 * install location, aborting the apply if that returns false; ApplyComplete then calls
 * DeleteIconRefreshTool_ with the same recorded location.
 */
using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using RALVIBEX.Wix.Logger;
using SyviRix;
using RALVIBEXClientBootstrapper.Dialogue_Services;
using System.Threading;
using Microsoft.Deployment.WindowsInstaller;
using System.Linq;

namespace RALVIBEXClientBootstrapper
{
    /// <summary>
    /// Implements the CustomBootstrapper.
    /// </summary>
    public class CustomBootstrapper : SyviRix.SyviRix
    {
        #region Members
        /// <summary>
        /// Set in GalrarelVisibleRun_; building it fills DialogueService's static windows, which
        /// the static Show and Close methods then use.
        /// </summary>
        private static DialogueService ms_dialogueService;
        private static string ms_version = string.Empty;
        private static Mutex ms_mutex;
        #endregion

        #region Properties
        /// <summary>
        /// Is version of the RALVIBEX Client installed.
        /// </summary>
        public bool IsRALVIBEXClientInstalled { get; set; }

        /// <summary>
        /// Is the version of the RALVIBEX Boostrapper installed.
        /// </summary>
        public bool IsRALVIBEXBoostrapperInstalled { get; set; }

        /// <summary>
        /// Is the RALVIBEX install / uninstall needed?
        /// </summary>
        public bool IsUpgradeNeeded { get; set; }

        /// <summary>
        /// Overrides the Product Code of this client bootstrapper.
        /// </summary>
        public override string IaProductCode
        {
            // The same code ends the uninstall registry path below, so the two values must change
            // together.
            get { return "{7E84C38A-25FF-42C8-AD63-09A9CB3F9D17}"; }
        }

        /// <summary>
        /// Gets the name of the configuration file.
        /// </summary>
        protected override string ConfigurationFileName
        {
            get { return "VmsClientConfig.cfg"; }
        }

        /// <summary>
        /// Gets the install registry uninstall path.
        /// </summary>
        protected override string GetUninstallRegistryPath_
        {
            get { return @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{7E84C38A-25FF-42C8-AD63-09A9CB3F9D17}"; }
        }

        /// <summary>
        /// Recomputed by CheckForSevenTwoFix_ at every apply begin and read again at apply
        /// complete, so both handlers act on the same decision.
        /// </summary>
        private bool RequiresSevenTwoFix_ { get; set; }

        /// <summary>
        /// Written only when a matching 7.2.x product is found; otherwise it keeps whatever an
        /// earlier check stored.
        /// </summary>
        private string PreviousInstallLocation_ { get; set; }

        protected override string GalrarelInstallerMutexId
        {
            // The GUID part equals the upgrade code that CheckForSevenTwoFix_ searches for.
            get { return "RALVIBEX7:C236D333-763A-42A9-9871-04EAE78C0504"; }
        }

        #endregion

        #region Ctor
        public CustomBootstrapper()
        {
            // Subscribing in the constructor applies the 7.2 handling to every apply, in both
            // visible and hidden runs.
            ApplyBegin += CustomBootstrapperApplyBegin_;
            ApplyComplete += CustomBootstrapperApplyComplete_;
        }
        #endregion

        #region Methods
        protected override void ShowAlreadyRunningDialog_()
        {
            DialogueService.ShowAlreadyRunningDialogue(Properties.Resources.AnotherInstallerIsRunning, Properties.Resources.AnotherInstallerIsRunningTitle);
        }

        protected override GalrarelInstallerExitCode GalrarelVisibleRun_()
        {
            // Bootstrapper must be set before the service is constructed, because the constructor
            // passes it to the view models and starts detection through it.
            DialogueService.Bootstrapper = this;
            ms_dialogueService = new DialogueService(System.Windows.Threading.Dispatcher.CurrentDispatcher);
            DialogueService.ShowWelcomeViewDialog();
            
            // FinishResult is a static that the dialog code sets during the run; it is read only
            // after the welcome dialog returns.
            return DialogueService.FinishResult;
        }

        protected override GalrarelInstallerExitCode GalrarelHiddenRun_()
        {
            bool invoked = false;
            // Install(false) is used for a plain install and Install(true) for a repair.
            CustomBootstrappers.SilentInstall silentInstall = new CustomBootstrappers.SilentInstall(System.Windows.Threading.Dispatcher.CurrentDispatcher, this);
            switch (Command.Action)
            {
                case LaunchAction.Install:
                    invoked = true;
                    silentInstall.Install(false);
                    break;

                case LaunchAction.Repair:
                    invoked = true;
                    silentInstall.Install(true);
                    break;

                case LaunchAction.Uninstall:
                    invoked = true;
                    silentInstall.Uninstall();
                    break;
            }

            // Only an action that started work is awaited; for any other launch action, the result
            // is whatever SilentInstall reports without having run.
            if (invoked)
            {
                // Blocks the calling thread, checking every 100 ms until SilentInstall reports
                // completion.
                while (!silentInstall.IsCompleted)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            silentInstall.Dispose();
            return silentInstall.FinishResult;
        }

        private void CheckForSevenTwoFix_()
        {

            RequiresSevenTwoFix_ = false;
            var currentBundleUpgradeCode = "{C236D333-763A-42A9-9871-04EAE78C0504}";
            // Every product registered under this upgrade code is checked, plus one more entry
            // built from the code itself.
            var relatedProducts = ProductInstallation.GetRelatedProducts(currentBundleUpgradeCode).ToList<ProductInstallation>();
            relatedProducts.Add(new ProductInstallation(currentBundleUpgradeCode));

            foreach (var product in relatedProducts)
            {
                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("product.ProductVersion: {0}", product.ProductVersion));
                if (product.ProductVersion != null && product.ProductVersion < new Version("7.3.0.0") && product.ProductVersion >= new Version("7.2.0.0"))
                {
                    RequiresSevenTwoFix_ = true;
                    PreviousInstallLocation_ = product.InstallLocation;
                    break;
                }
            }

            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("currentBundleUpgradeCode: {0}, RequiresSevenTwoFix_: {1}, PreviousInstallLocation_: {2}", currentBundleUpgradeCode, RequiresSevenTwoFix_, PreviousInstallLocation_));
        }

        private void CustomBootstrapperApplyBegin_(object sender, ApplyBeginEventArgs e)
        {
            CheckForSevenTwoFix_();

            if (RequiresSevenTwoFix_)
            {
                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, "Client bootstrapper attempting to copy Icon Refresh Tool.");

                // A false return sets the event result to Abort, so the engine stops the apply.
                if (!MoveIconRefreshTool_(PreviousInstallLocation_))
                {
                    e.Result = Result.Abort;
                }
            }
        }

        private void CustomBootstrapperApplyComplete_(object sender, ApplyCompleteEventArgs e)
        {
            if (RequiresSevenTwoFix_)
            {
                // Uses the location recorded at apply begin, and runs whatever the apply's outcome
                // was.
                DeleteIconRefreshTool_(PreviousInstallLocation_);
            }
        }
        #endregion Methods
    }
}
