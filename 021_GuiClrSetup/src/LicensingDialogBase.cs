/*
 * Runs the licensing dialogs' file and network work for a cluster: it generates activation
 * requests, saves deactivation and reactivation files, uploads license files, and activates,
 * refreshes or deactivates product keys online. Online operations start a worker task.
 * BatchOperation_ splits the keys into batches while a shared spinner dialog shows progress, and
 * the results then go to the UI thread for messages, confirmation and upload. ParseLicense_
 * decrypts a license into a LicensingConfirmDataList, which DisplayLicenseConfirmation_ shows and
 * keeps, so a later UploadLicense_ can pass its selected edition. The legacy flag, fixed in the
 * constructor, changes the probe endpoint, the batching, the confirmation step and the uploads
 * after deactivation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Forms;

using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.WpfBase;
using LicensingCs;
using NetCs;

namespace GuiClr.Setup
{
    using Exception = System.Exception;
    using Directory = System.IO.Directory;

    /// <summary>
    /// Abstract base for licensing dialog view models. Subclasses call the protected workflows, and
    /// this base shows every message box, file dialog and busy spinner those workflows need.
    /// </summary>
    public abstract class LicensingDialogBase : ProxyBase
    {
        #region Constants

        /// <summary>
        /// Host probed by DetectInternet_ on port 443 when legacy licensing is off.
        /// </summary>
        private const string k_defaultPublicPingUrl = @"licensing.vendor.example";
        /// <summary>
        /// Host probed by DetectInternet_ on port 80 when legacy licensing is on.
        /// </summary>
        private const string k_defaultPublicPingUrlLegacy = @"activate.vendor.example";

        /// <summary>
        /// Exposed through FlxLicenseReactivationFilename; nothing else in this class reads it.
        /// </summary>
        private const string k_LicenseReactivationResponseFilename = @"capabilityResponse.bin";

        /// <summary>
        /// Base name for deactivation files. SaveDeactivationFile_ and SaveReactivationFile_ append
        /// a zero-based index and the extension, giving Deactivation0.key, Deactivation1.key and so
        /// on.
        /// </summary>
        private const string k_LicenseDeactivationFilename = @"Deactivation";
        /// <summary>
        /// Extension without its dot. The deactivation savers prefix it with '.', and
        /// GenerateActivationFile_ and the fallback save dialog also use it as DefaultExt, so
        /// activation and deactivation files share it.
        /// </summary>
        private const string k_LicenseDeactivationFilenameExt = @"key";

        /// <summary>
        /// Default file name offered by GenerateActivationFile_. SaveReactivationFile_ writes under
        /// this name next to the deactivation files.
        /// </summary>
        private const string k_LicenseActivationFilename = @"Activation.key";

        #endregion

        #region Fields

        // LogUtils and Logger for this class
        private static Logger ms_loggerBase = new Logger("GuiClr.Setup.LicensingDialogBase");

        /// <summary>
        /// The Edition selector chosen
        /// </summary>
        private LicenseServerClass m_selectedEdition = (LicenseServerClass)byte.MaxValue;

        /// <summary>
        /// The list most recently shown by DisplayLicenseConfirmation_. UploadLicense_ reads its
        /// SelectedEdition, so a confirmation must come before the upload for the user's edition
        /// choice to be sent; it stays null until a confirmation has been shown.
        /// </summary>
        private LicensingConfirmDataList m_licensesInfos;

        /// <summary>
        /// Set once in the constructor from the cluster. It selects the probe host and port, the
        /// activation URL and single-batch mode, and it skips the applicable-count lookup, online
        /// confirmation and the license upload after deactivation.
        /// </summary>
        private bool m_bUseLegacyLicensing;

        // Flag to define whether we can reach public servers(licensing and activate)
        static private bool m_bPingFailed = false;

        /// <summary>
        /// Localized text shown in the Integrations column when a key grants integration clients;
        /// k_missingAbility is used when it grants none and for invalid rows.
        /// </summary>
        private static readonly string k_hasAbility = Localization.GetString(@"LicenseViewerHasAbility");
        private static readonly string k_missingAbility = Localization.GetString(@"LicenseViewerMissingAbility");

        /// <summary>
        /// A step run once per batch by BatchOperation_. It returns false to stop the remaining
        /// batches, and it reports its results through variables captured by the lambda that
        /// defines it.
        /// </summary>
        delegate bool ExecuteFunction(IEnumerable<string> workItems);

        /// <summary>
        /// One spinner instance reused by every batch operation. DisplayBusyDialog_ resets it,
        /// BatchOperation_ advances it, and CloseBusyDialog_ closes it.
        /// </summary>
        private SpinnerDialog m_busyStyle;
        /// <summary>
        /// True when the user closed the spinner before the work finished. The activation and
        /// deactivation workflows read it so they skip confirmation and upload and report failure.
        /// </summary>
        private bool m_bBusyDialogClosedByUser;
        #endregion

        #region Events

        /// <summary>
        /// Raised with true after each deactivation file is written by SaveDeactivationFile_ or
        /// SaveReactivationFile_.
        /// </summary>
        public event BoolHandler RequestClose;

        #endregion

        #region Properties

        /// <summary>
        /// The localized support label combined with the vendor support phone number through the
        /// string % operator used across this code.
        /// </summary>
        public string SupportString { get { return Localization.GetString(@"SiteLicensingTechSupportLabel") % Customization.VendorSupportPhoneNumber; } }

        /// <summary>
        /// The page opened by ActivateUrlClickCommand; it is read from configuration on each
        /// access.
        /// </summary>
        public string ActivationUrl
        {
            get
            {
                // temporarily use original URL for 6.X sites
                if (m_bUseLegacyLicensing)
                {
                    return GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.ActivationUrlLegacy);
                }
                return GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.ActivationUrl);
            }
        }

        public string FlxLicenseReactivationFilename
        {
            get { return k_LicenseReactivationResponseFilename; }
        }

        /// <summary>
        /// Always false, so the edition selector stays hidden.
        /// </summary>
        public bool ShowEditionSelector { get { return false; } }

        /// <summary>
        /// Wildcard shown to users; it matches the Deactivation0.key, Deactivation1.key… files the
        /// save methods write.
        /// </summary>
        public string LicenseDeactivationFilenamesDisplay
        {
            get { return @"Deactivation*.key"; }
        }

        public string LicenseActivationFilename
        {
            get { return k_LicenseActivationFilename; }
        }

        /// <summary>
        /// Whether the public licensing host could not be reached. The backing field is static, so
        /// the last probe from any instance is what every instance reports.
        /// </summary>
        public bool PingFailed
        {
            get { return m_bPingFailed; }
            // Goes through SetValue_ of the base, and DetectInternet_ sets it from a worker task.
            set { SetValue_(ref m_bPingFailed, value, () => this.PingFailed); }
        }
        #endregion

        #region Commands

        /// <summary>
        /// A new Command is built on each get; each one opens ActivationUrl with the shell.
        /// </summary>
        public ICommand ActivateUrlClickCommand
        {
            get { return new Command(this.OnActivateUrlClick_); }
        }

        public ICommand PolicyCommand
        {
            get { return new Command(this.OnPolicyClick_); }
        }

        #endregion


        /// <summary>
        /// The default edition byte.MaxValue means no edition was chosen, and ParseLicense_ then
        /// infers one through GetObviousEdition.
        /// </summary>
        public LicensingDialogBase(
            ClusterGid clusterGid,
            LicenseServerClass selectedEdition = (LicenseServerClass)byte.MaxValue)
        {
            m_selectedEdition = selectedEdition;
            // Must be set before DetectInternet_ runs below, because the probe picks its host and
            // port from this flag.
            m_bUseLegacyLicensing = LicensingManager.UseLegacyLicensing(clusterGid);
            m_bBusyDialogClosedByUser = false;
            m_busyStyle = new GuiClr.WpfBase.SpinnerDialog();
            // Starts the reachability probe at once, so PingFailed may still change after the
            // constructor returns.
            DetectInternet_();
        }

        #region Events

        private void OnActivateUrlClick_()
        {
            // Opens the URL through the shell, which hands it to the default browser.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(ActivationUrl));
        }

        private void OnPolicyClick_()
        {
            // The privacy statement sits under the home folder, in a legal-notice folder named by
            // configuration.
            string policyPath = Path.Combine(
                FileSystem.Home,
                GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.LegalNoticeFolder),
                GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.PrivacyStatementFileName));

            // A missing file is only logged; the user sees no message and no dialog opens.
            if (!File.Exists(policyPath))
            {
                ms_loggerBase.Warning("File not found at {0}", policyPath);
                return;
            }
            RtfForm rtfForm = new RtfForm(policyPath, Localization.GetString(@"MainWindowTitle"));
            rtfForm.ShowDialog();
            return;
        }

        #endregion

        /// <summary>
        /// Offline activation: the user picks a destination first, and only then is the encrypted
        /// request built for the given keys and written there. Cancelling the dialog or leaving the
        /// name empty returns without building a request. The default validation type is the enum's
        /// zero value.
        /// </summary>
        protected void GenerateActivationFile_(ClusterGid clusterGid, IEnumerable<string> productKeys, ValidationKeyTypes validationKeyType = 0)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = FilterBuilder.Build(
                FileFilter.ActivationKey);
            saveFileDialog.DefaultExt = k_LicenseDeactivationFilenameExt;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.FileName = k_LicenseActivationFilename;

            if (saveFileDialog.ShowDialog() != DialogResult.OK ||
                string.IsNullOrEmpty(saveFileDialog.FileName))
            {
                return;
            }

            var licenseRequest = LicensingManager.CreateEncryptedActivationRequest(
                clusterGid,
                productKeys,
                validationKeyType);

            // A null or empty request means the manager could not build one, so the user sees the
            // activation failure message and no file is created.
            if (licenseRequest == null || licenseRequest.Length == 0)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingActivationFailed"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                return;
            }

            // A write failure such as a denied path or a locked file is logged and reported, and
            // it is not rethrown.
            try
            {
                File.WriteAllBytes(saveFileDialog.FileName, licenseRequest);
            }
            catch (System.Exception ex)
            {
                ms_loggerBase.Error("Save failed with error: {0}", ex.Message);
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingActivationSaveFailed"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
            }
        }

        /// <summary>
        /// Returns true when the folder is empty. Otherwise the user sees a Yes/No warning naming
        /// the path, and that answer is returned. If enumerating the folder throws, success stays
        /// false, so the user is asked as well.
        /// </summary>
        private bool ValidateSaveLocation_(string path)
        {
            bool success = false;
            try
            {
                success = !Directory.EnumerateFileSystemEntries(path).Any();
            }
            catch (System.Exception ex)
            {
                ms_loggerBase.WarningFunc("ValidateSaveLocation_", "EnumerateFileSystemEntries exception: {0}", ex.ToString());
            };
            return success ||
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingInvalidSaveLocation") % path,
                    null,
                    DialogManager.Buttons.YesNo,
                    DialogManager.Icon.Warning);
        }

        /// <summary>
        /// Deactivation to files: the user picks a folder, the server returns one deactivation blob
        /// for the selected licenses, and each blob is written as Deactivation&lt;n&gt;.key there.
        /// Returns the chosen folder, or an empty string when the dialog is cancelled, the folder
        /// is declined or the request fails. The folder is still returned after a failed write.
        /// </summary>
        protected string SaveDeactivationFile_(
            ClusterGid clusterGid,
            IEnumerable<LicensingViewerInfo> licensesToRemove,
            bool reactivationRequest = false)
        {
            var folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;

            string ext = '.' + k_LicenseDeactivationFilenameExt;
            string filename = k_LicenseDeactivationFilename;

            // The dialog text names the file pattern (Deactivation + .key) so the user knows what
            // will be created in the folder.
            folderBrowserDialog.Description = Localization.GetString(@"SiteLicensingDeactivationSaveDialogDescription") % filename % ext;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK ||
                string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
            {
                return string.Empty;
            }

            // Asks before the files are written into a non-empty folder.
            if (!ValidateSaveLocation_(folderBrowserDialog.SelectedPath))
            {
                return string.Empty;
            }
            // Only the base path is built here; the index and the extension are appended for each
            // blob below.
            filename = folderBrowserDialog.SelectedPath + @"\" + filename;

            string error;
            // All product keys of every selected license are flattened into one request. The out
            // error carries a localization key on failure.
            var keys = LicensingManager.SendDeactivationRequest(
                clusterGid,
                licensesToRemove.SelectMany(l => l.ProductKeys),
                out error,
                reactivationRequest
            );

            // Any error, or a missing or empty result, stops before writing anything. The error
            // string is passed to Localization.GetString as a key.
            if (error != null || keys == null || !keys.Any())
            {
                DialogManager.ShowModalMessageBox(Localization.GetString(error),
                                                  null,
                                                  DialogManager.Buttons.OK,
                                                  DialogManager.Icon.Error);
                return "";
            }

            // count numbers the files: three blobs give Deactivation0.key, Deactivation1.key and
            // Deactivation2.key. It grows even after a failed write, so a later file keeps its own
            // index.
            var count = 0;
            var success = true;
            foreach (var key in keys)
            {
                try
                {
                    File.WriteAllBytes(filename + count + ext, key);
                    // RequestClose is raised after every successful write, not once at the end.
                    if (RequestClose != null)
                    {
                        RequestClose(true);
                    }
                }
                catch (System.Exception ex)
                {
                    ms_loggerBase.Error("Save file {0} failed with error: {1}", count, ex.Message);
                    success = false;
                }
                count++;
            }

            // A single message covers any number of failed writes; each failure was already logged
            // with its index.
            if (!success)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingDeactivationSaveFailed"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
            }

            return folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Reactivation to files: it writes the deactivation blobs for the chosen licenses as in
        /// SaveDeactivationFile_, with the reactivation flag set. It then writes a Reactivate
        /// activation request as Activation.key in the same folder. Returns false on cancel, a
        /// declined folder, a request failure, any failed deactivation write, or an empty
        /// activation request.
        /// </summary>
        protected bool SaveReactivationFile_(ClusterGid clusterGid, IEnumerable<LicensingViewerInfo> licensesToReactivate)
        {
            var folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;

            string ext = '.' + k_LicenseDeactivationFilenameExt;
            string filename = k_LicenseDeactivationFilename;
            string actFilename = k_LicenseActivationFilename;

            // The dialog text names both the deactivation pattern and the activation file name,
            // since both will be created in the chosen folder.
            folderBrowserDialog.Description = Localization.GetString(@"SiteLicensingReactivationSaveDialogDescription") % filename % ext % actFilename;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK ||
                String.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
            {
                return false;
            }

            if (!ValidateSaveLocation_(folderBrowserDialog.SelectedPath))
            {
                return false;
            }
            filename = folderBrowserDialog.SelectedPath + "\\" + filename;

            string error;
            // The final argument true marks this deactivation as part of a reactivation.
            var keys = LicensingManager.SendDeactivationRequest(
                clusterGid,
                licensesToReactivate.SelectMany(l => l.ProductKeys),
                out error,
                true);

            if (error != null || keys == null || !keys.Any())
            {
                DialogManager.ShowModalMessageBox(Localization.GetString(error),
                                                  null,
                                                  DialogManager.Buttons.OK,
                                                  DialogManager.Icon.Error);
                return false;
            }

            var count = 0;
            var success = true;

            foreach (var key in keys)
            {
                try
                {
                    File.WriteAllBytes(filename + count + ext, key);
                    if (RequestClose != null)
                    {
                        RequestClose(true);
                    }
                }
                catch (System.Exception ex)
                {
                    ms_loggerBase.Error("Save file {0} failed with error: {1}", count, ex.Message);
                    success = false;
                }
                count++;
            }

            // Unlike SaveDeactivationFile_, a failed deactivation write stops here, before the
            // activation request is built.
            if (!success)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingDeactivationSaveFailed"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                return false;
            }

            actFilename = folderBrowserDialog.SelectedPath + "\\" + actFilename;

            // The same flattened key list that was deactivated is re-requested with the Reactivate
            // validation type.
            IEnumerable<string> reactivatedProductKeys = licensesToReactivate.SelectMany(l => l.ProductKeys);
            var licenseRequest = LicensingManager.CreateEncryptedActivationRequest(
                clusterGid,
                reactivatedProductKeys,
                ValidationKeyTypes.Reactivate);

            if (licenseRequest == null || licenseRequest.Length == 0)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingActivationFailed"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                return false;
            }

            // A failed write of Activation.key is logged and shown, and the code still reaches the
            // return true below.
            try
            {
                File.WriteAllBytes(actFilename, licenseRequest);
            }
            catch (System.Exception ex)
            {
                ms_loggerBase.Error("Save failed with error: {0}", ex.Message);
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingActivationSaveFailed"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
            }

            return true;
        }

        /// <summary>
        /// Loads a license file chosen by the user, asks for confirmation unless the validation
        /// type is DectivateRegular, and uploads it. Returns false when the user cancels the file
        /// dialog, declines the confirmation, or the upload fails.
        /// </summary>
        protected bool UploadLicenseFile_(ClusterGid clusterGid, ValidationKeyTypes? validationKeyType = null)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = FilterBuilder.Build(FileFilter.License, FileFilter.All);
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // The whole file is read into memory and passed on still encrypted; ParseLicense_
            // decrypts it later.
            var licenseFile = File.ReadAllBytes(openFileDialog.FileName);

            bool bConfirmed = true;
            // Skip confirmation revert license since it is the same template
            if (!validationKeyType.HasValue || validationKeyType != ValidationKeyTypes.DectivateRegular)
            {
                // An empty requested-key list means no invalid placeholder rows; only the keys
                // inside the file are shown.
                bConfirmed = DisplayLicenseConfirmation_(licenseFile, new List<string>(), openFileDialog.FileName, clusterGid, validationKeyType);
            }

            // The short-circuit means nothing is uploaded unless the license was confirmed, or its
            // confirmation was skipped.
            return bConfirmed && UploadLicense_(clusterGid, licenseFile);
        }

        /// <summary>
        /// Decrypts and deserializes a license and builds the confirmation list. Each key in the
        /// license becomes a Valid row, and each requested key missing from the license becomes an
        /// Invalid row with zero counts. Returns false after showing a corrupt-file message. The
        /// out list is still assigned then, empty and with null blocks, because the out parameter
        /// must be set on every path.
        /// </summary>
        protected bool ParseLicense_(
            byte[] encryptedLicense,
            IEnumerable<string> requestedProductKeys,
            string fileName,
            ClusterGid clusterGid,
            out LicensingConfirmDataList licenses,
            ValidationKeyTypes? validationKeyType = null)
        {
            License loadedLicense;
            FeaturesBlocks applicableCounts = null;

            // The file is encrypted; a null result from decryption is treated as a corrupt file.
            byte[] serializedLicense = LicensingClr.LicensingCrypto.DecryptLicenseFile(encryptedLicense);
            if (serializedLicense == null)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingCorruptLicenseFileError"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                licenses = new LicensingConfirmDataList(applicableCounts?.Blocks, clusterGid);
                return false;
            }

            using (var memoryStream = new MemoryStream(serializedLicense))
            {
                // The decrypted bytes are a protobuf License; the helper is given the class logger
                // for its diagnostics.
                loadedLicense = ProtoBufHelper.Deserialize<License>(memoryStream, ms_loggerBase);
            }

            // A license without a Key holds no product keys to show, so it is reported as corrupt
            // as well.
            if (loadedLicense == null || loadedLicense.Key == null)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString(@"SiteLicensingCorruptLicenseFileError"),
                    null,
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                licenses = new LicensingConfirmDataList(applicableCounts?.Blocks, clusterGid);
                return false;
            }

            // Replaced with an empty list so the Select calls below never run on null.
            if (loadedLicense.Key.ProductKeyFeatures == null)
            {
                loadedLicense.Key.ProductKeyFeatures = new List<ProductKeyFeatures>();
            }

            // The server-side applicable feature counts are fetched only without legacy licensing.
            // Failing to get them shows a warning and parsing continues with null blocks.
            if (!m_bUseLegacyLicensing)
            {
                var serializedApplicableCounts = LicensingManager.GetApplicableFeatureCounts(clusterGid, encryptedLicense);
                if (serializedApplicableCounts != null)
                {
                    using (var memoryStream = new MemoryStream(serializedApplicableCounts))
                    {
                        applicableCounts = ProtoBufHelper.Deserialize<FeaturesBlocks>(memoryStream, ms_loggerBase);
                    }
                }

                if (applicableCounts == null)
                {
                    DialogManager.ShowModalMessageBox(
                        Localization.GetString(@"SiteLicensingFailedToRetrieveApplicableFeatureCounts"),
                        null,
                        DialogManager.Buttons.OK,
                        DialogManager.Icon.Warning);
                }
            }

            // Requested keys are converted to the server key format so they compare equal to the
            // keys stored in the license. The list is converted back to the client format for
            // display.
            requestedProductKeys = requestedProductKeys.Select(key => ProductKeyFormatOps.ToServerFormat(key));
            var loadedProductKeys = loadedLicense.Key.ProductKeyFeatures.Select(
                ProductKeyFeatures => ProductKeyFeatures.ProductKey);

            // Determine unlicenceded keys
            var invalidLicenses = requestedProductKeys.Except(loadedProductKeys)
                .Select(key => ProductKeyFormatOps.ToClientFormat(key)).Select(key =>
                {
                    // Placeholder row: zero counts, default dates, the missing-ability text and
                    // the Invalid flag, so the confirmation shows which keys the server did not
                    // license.
                    return new LicensingViewerInfo(null)
                    {
                        ProductKeys = new[] { key },
                        ExpiryDate = new System.DateTime(),
                        RenewalDate = new System.DateTime(),
                        Class = "",
                        Clients = 0,
                        Cameras = 0,
                        FipsCameras = 0,
                        Analytics = 0,
                        LPR = 0,
                        OpenALPR = 0,
                        POS = 0,
                        FaceMatch = 0,
                        WeaponDetection = 0,
                        Microphones = 0,
                        Integrations = k_missingAbility,
                        FailoverChannels = 0,
                        LicenseId = "",
                        ValidityFlag = LicenseValidityType.Invalid,
                        DemoType = DemoLicenseType.NotDemo,
                        SKU = "",
                        AppVersion = "",
                    };
                });

            // Include new licenses
            licenses = new LicensingConfirmDataList(applicableCounts?.Blocks, clusterGid)
            {
                FilePath = fileName,
                Licenses = loadedLicense.Key.ProductKeyFeatures.Select(features =>
                {
                    // Each counter in the license is cast to int for display. Integrations is
                    // shown as present when either integration client count is above zero.
                    return new LicensingViewerInfo(null)
                    {
                        ProductKeys = new[] { ProductKeyFormatOps.ToClientFormat(features.ProductKey) },
                        ExpiryDate = GetExpiry_(loadedLicense, features),
                        RenewalDate = GetRenewal_(features),
                        Class = LicensingManager.GetStringFromClassNum(features.GetServerClass()),
                        Clients = (int)features.Features.NumLANClients,
                        Cameras = (int)features.Features.NumDeviceConnections,
                        FipsCameras = (int)features.Features.NumFipsDeviceConnections,
                        Analytics = (int)features.Features.NumAnalyticsChannels,
                        LPR = (int)features.Features.NumLprChannels,
                        OpenALPR = (int)features.Features.NumOpenAlprChannels,
                        POS = (int)features.Features.NumTextTransactSources,
                        FaceMatch = (int)features.Features.NumFaceMatchChannels,
                        WeaponDetection = (int)features.Features.NumWeaponDetectionChannels,
                        Microphones = (int)features.Features.NumAudioChannels,
                        Integrations = (features.Features.NumIntegrationClients > 0 || features.Features.NumIntegrationWEPClients > 0)
                            ? k_hasAbility : k_missingAbility,
                        FailoverChannels = (int)features.Features.NumFailoverChannels,
                        LicenseId = loadedLicense.Key.Info.LicensingServerMappingId,
                        ValidityFlag = LicenseValidityType.Valid,
                        DemoType = (DemoLicenseType)features.DemoType,
                        SKU = features.SKU,
                        AppVersion = LicenseInfo.ExtractAppVersion(
                                features.ProductKeyVersion,
                                features.Features.NumIntegrationWEPClients,
                                loadedLicense.Key.Info.Version),
                        IsInGracePeriod = false,
                        Type = (GuiClr.App.LicenseType)features.LicenseType
                    };
                }).Concat(invalidLicenses),
                SelectedEdition = (int)m_selectedEdition == byte.MaxValue
                    ? GetObviousEdition(loadedLicense.Key.ProductKeyFeatures) : m_selectedEdition,
                ValidationKeyType = validationKeyType
            };

            return true;
        }

        /// <summary>
        /// Parses the license, stores the list in m_licensesInfos for a later UploadLicense_, and
        /// returns the user's Yes/No answer. Returns false without a dialog when parsing fails.
        /// </summary>
        protected bool DisplayLicenseConfirmation_(byte[] encryptedLicense,
            IEnumerable<string> requestedProductKeys,
            string fileName,
            ClusterGid clusterGid,
            ValidationKeyTypes? validationKeyType = null)
        {
            LicensingConfirmDataList licenses;

            if (!ParseLicense_(encryptedLicense, requestedProductKeys, fileName, clusterGid, out licenses, validationKeyType))
            {
                return false;
            }

            m_licensesInfos = licenses;
            return DialogManager.ShowModalMessageBox(m_licensesInfos,
                Localization.GetString(@"SiteLicensingConfirmLicenseDialogTitle"),
                DialogManager.Buttons.YesNo);
        }

        /// <summary>
        /// Returns the single server class shared by all keys, or the byte.MaxValue sentinel when
        /// they differ or the list is empty. For classes 2, 2 it returns 2; for 2, 2, 3 the switch
        /// to 3 raises the count to 2, and the sentinel is returned at once.
        /// </summary>
        protected LicenseServerClass GetObviousEdition(IEnumerable<ProductKeyFeatures> productKeyFeatures)
        {
            var edition = (LicenseServerClass)byte.MaxValue;
            var editionsCount = 0;
            foreach (var features in productKeyFeatures)
            {
                // The count rises each time the class differs from the one seen last, so the first
                // key always counts as one change.
                if (features.ServerClass != (long)edition)
                {
                    edition = (LicenseServerClass)features.ServerClass.Value;
                    editionsCount++;
                }
                if (editionsCount > 1)
                {
                    return (LicenseServerClass)byte.MaxValue;
                }
            }
            return edition;
        }

        /// <summary>
        /// Online activation. A commissioning key without legacy licensing requests a demo license
        /// for the first key only. Otherwise the keys are activated in batches on a worker task,
        /// the returned license is parsed, retried once, confirmed and uploaded on the UI thread,
        /// and callback is invoked on success. When the result is not accepted, the newly added
        /// keys that were processed are deactivated again on another task.
        /// </summary>
        protected void ActivateAndLicenseSite_(
            ClusterGid clusterGid,
            IEnumerable<string> productKeys,
            IEnumerable<string> newProductKeys,
            ValidationKeyTypes validationKeyType,
            System.Func<int> callback)
        {

            if (validationKeyType == ValidationKeyTypes.CommissioningKey && !m_bUseLegacyLicensing)
            {
                // This path is synchronous and shows no message; callback runs only when the demo
                // request returns Success.
                if (LicensingManager.RequestDemoLicense(clusterGid, productKeys.First()) == EagleClr.Error.Success)
                {
                    callback.Invoke();
                }
                return;
            }

            System.Threading.Tasks.Task.Run(() =>
            {
                string error = null;
                byte[] license = null;

                IEnumerable<string> completedKeys = null;
                // Each batch sends its own request. license and error are overwritten on each
                // call, so they hold only the last batch's response, and the UI-thread code below
                // reads that response.
                ExecuteFunction execFn = keys =>
                {
                    var request = LicensingManager.CreateEncryptedActivationRequest(
                        clusterGid,
                        keys,
                        validationKeyType);

                    license = LicensingManager.SendActivationRequest(clusterGid, request, out error);
                    return license != null;
                };

                completedKeys = BatchOperation_(
                    Localization.GetString(@"SiteLicensingLoadingLicenseDialogTitle"),
                    productKeys,
                    execFn);

                TaskDispatch.ExecuteOnUiThread(delegate ()
                {
                    bool bSuccess = true;
                    // A null license shows the server error, or a generic network message when the
                    // server gave none. The code still goes on to parse it below.
                    if (license == null)
                    {
                        DialogManager.ShowModalMessageBox(
                            error ?? Localization.GetString(@"SiteLicensingActivationFailedNetwork"),
                            Localization.GetString(@"SiteLicensingActivationFailedTitle"),
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                        bSuccess = false;
                    }

                    LicensingConfirmDataList licenses;
                    // Parse failure ends the flow and invokes callback; no revert is started in
                    // this case.
                    if (!ParseLicense_(license, productKeys, "", clusterGid, out licenses, validationKeyType))
                    {
                        callback.Invoke();
                        return 0;
                    }

                    // Server side a network latency issue and only recovers in about 10s
                    // Repeat the request if I get this
                    var licensesInfos = licenses.Licenses;
                    ms_loggerBase.Info("Checking whether all licenses are invalid...");
                    // Every row invalid means the server licensed none of the requested keys. The
                    // batches are sent again once after 10 seconds, and success is cleared, so
                    // this attempt then takes the revert path below.
                    if (licensesInfos.All(productKey => productKey.IsInvalid))
                    {
                        ms_loggerBase.Warning("All licenses are invalid");
                        // The wait runs inside the UI-thread delegate, so it blocks that delegate
                        // for 10 seconds before the retry.
                        System.Threading.Thread.Sleep(10000);
                        ms_loggerBase.Info("Sending the retry...");
                        completedKeys = BatchOperation_(
                            Localization.GetString(@"SiteLicensingLoadingLicenseDialogTitle"),
                            productKeys,
                            execFn);

                        bSuccess = false;
                    }

                    // Only non-legacy activation asks for confirmation, and only when the user did
                    // not cancel the spinner. Under legacy licensing bSuccess keeps its earlier
                    // value.
                    if (license != null && !m_bUseLegacyLicensing && !m_bBusyDialogClosedByUser)
                    {
                        bSuccess = DisplayLicenseConfirmation_(
                            license,
                            productKeys,
                            "",
                            clusterGid,
                            validationKeyType);
                    }

                    if (bSuccess && !m_bBusyDialogClosedByUser)
                    {
                        // Called after DisplayLicenseConfirmation_, so m_licensesInfos carries the
                        // edition the user confirmed.
                        UploadLicense_(clusterGid, license);
                        callback.Invoke();
                    }
                    else
                    {
                        // Revert operation if I got invalid licenses or confirm license failed
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            // The shared execFn is reassigned to send DectivateRegular requests.
                            // It writes the same captured license and error variables as the
                            // activation step.
                            execFn = keys =>
                            {
                                var request = LicensingManager.CreateEncryptedActivationRequest(
                                    clusterGid,
                                    keys,
                                    ValidationKeyTypes.DectivateRegular);

                                license = LicensingManager.SendActivationRequest(clusterGid, request, out error);
                                return license != null;
                            };

                            BatchOperation_(
                                Localization.GetString(@"SiteLicensingLoadingLicenseDialogRevertTitle"),
                                completedKeys.Intersect(newProductKeys),
                                execFn);
                        });
                    }
                    return 0;
                });
            });
        }

        /// <summary>
        /// Online refresh of one product key, sent with the Refresh validation type. On the UI
        /// thread the license is parsed, the request is retried once after 10 seconds if the key
        /// came back invalid, and the license is uploaded. A success message appears only when the
        /// upload succeeds.
        /// </summary>
        protected void RefreshSiteLicenses_(ClusterGid clusterGid, string productKey)
        {
            ValidationKeyTypes validationKeyType = ValidationKeyTypes.Refresh;
            System.Threading.Tasks.Task.Run(() =>
            {
                string error = null;
                byte[] license = null;

                IEnumerable<string> completedKeys = null;
                ExecuteFunction execFn = keys =>
                {
                    var request = LicensingManager.CreateEncryptedActivationRequest(
                        clusterGid,
                        keys,
                        validationKeyType);

                    license = LicensingManager.SendActivationRequest(clusterGid, request, out error);
                    return license != null;
                };

                completedKeys = BatchOperation_(
                    Localization.GetString(@"SiteLicensingLoadingLicenseDialogRefreshTitle"),
                    new List<string>() { productKey },
                    execFn);

                TaskDispatch.ExecuteOnUiThread(() =>
                {
                    // Failure is reported, yet the code still goes on to parse; only a parse
                    // failure ends the flow early.
                    if (license == null)
                    {
                        DialogManager.ShowModalMessageBox(
                            error ?? Localization.GetString(@"SiteLicensingRefreshFailedNetwork"),
                            Localization.GetString(@"SiteLicensingRefreshFailedTitle"),
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                    }

                    LicensingConfirmDataList licenses;
                    if (!ParseLicense_(license, new List<string>() { productKey }, "", clusterGid, out licenses, validationKeyType))
                    {
                        return 0;
                    }

                    // Server side a network latency issue and only recovers in about 10s
                    // Repeat the request if I get this
                    var licensesInfos = licenses.Licenses;
                    ms_loggerBase.Info("Checking whether all licenses are invalid...");
                    // With a single requested key this means that key was not licensed. After the
                    // retry the license variable holds the new response, which the upload below
                    // uses.
                    if (licensesInfos.All(key => key.IsInvalid))
                    {
                        ms_loggerBase.Warning("All licenses are invalid");
                        System.Threading.Thread.Sleep(10000);
                        ms_loggerBase.Info("Sending the retry...");
                        completedKeys = BatchOperation_(
                            Localization.GetString(@"SiteLicensingLoadingLicenseDialogTitle"),
                            new List<string>() { productKey },
                            execFn);
                    }

                    // There is no confirmation step, so UploadLicense_ uses the edition from any
                    // earlier confirmation, or null.
                    if (UploadLicense_(clusterGid, license))
                    {
                        DialogManager.ShowModalMessageBox(
                            Localization.GetString(@"SiteLicensingRefreshSuccess"),
                            Localization.GetString(@"SiteLicensingRefreshSucceededTitle"),
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Info);
                    }
                    return 0;
                });
            });
        }

        /// <summary>
        /// Online deactivation. For each batch the server issues deactivation blobs, each blob is
        /// uploaded to get a deregistration response, and without legacy licensing or a
        /// reactivation request each response is uploaded back as a license. If anything fails, the
        /// user is asked to save the blobs as files for offline handling. callback receives true
        /// only when every batch succeeded and the spinner was not closed.
        /// </summary>
        protected void DeactivateKeysFromSite_(ClusterGid clusterGid, IEnumerable<string> productKeys, System.Func<bool, int> callback, bool bReactivationRequest = false)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                string error = null;
                IEnumerable<byte[]> deactivationKeys = null;
                ExecuteFunction execFn = keys =>
                {
                    // deactivationKeys and error are overwritten per batch, so the UI-thread code
                    // below sees only the last batch's results.
                    deactivationKeys = LicensingManager.SendDeactivationRequest(clusterGid, keys, out error, bReactivationRequest);
                    if (deactivationKeys == null)
                    {
                        return false;
                    }

                    var deregResponses = new List<byte[]>();
                    foreach (var key in deactivationKeys)
                    {
                        byte[] deregResponse;
                        // A non-null error from any blob upload stops this batch and, through
                        // BatchOperation_, all later batches.
                        error = LicensingManager.UploadDeactivationFile(key, clusterGid, out deregResponse);
                        if (error != null)
                        {
                            return false;
                        }
                        deregResponses.Add(deregResponse);
                    }

                    if (error == null && !bReactivationRequest && !m_bUseLegacyLicensing)
                    {
                        foreach (var r in deregResponses)
                        {

                            // Uploaded with the constructor's edition, not the one from a
                            // confirmation dialog.
                            EagleClr.Error lastResult = LicensingManager.UploadLicense(clusterGid, r, m_selectedEdition);

                            if (!ErrorUtil.IsSuccess(lastResult))
                            {
                                error = Localization.GetString(LicensingManager.GetLicenseKeyErrorMessage(lastResult));
                                return false;
                            }
                        }
                    }

                    return error == null;
                };

                BatchOperation_(
                    Localization.GetString(@"SiteLicensingLoadingLicenseDialogDeactivateTitle"),
                    productKeys,
                    execFn);

                var bSuccess = false;
                TaskDispatch.ExecuteOnUiThread(() =>
                {
                    // No blobs means the server issued nothing. Here error, when present, is used
                    // as a localization key, with a default key as fallback.
                    if (deactivationKeys == null)
                    {
                        DialogManager.ShowModalMessageBox(
                            Localization.GetString(error ?? "SiteLicensingDeactivationFailedGetDeactivateFile"),
                            Localization.GetString(@"SiteLicensingDeactivationFailedTitleDereg"),
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                    }
                    else if (error != null)
                    {
                        DialogManager.ShowModalMessageBox(
                            error,
                            null,
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                        ms_loggerBase.Error("Could not send deactivation request to license server with error: {0}", error);

                        var saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Filter = FilterBuilder.Build(
                            FileFilter.DeactivationKey);
                        saveFileDialog.DefaultExt = k_LicenseDeactivationFilenameExt;
                        saveFileDialog.OverwritePrompt = true;
                        var fileCount = 1;
                        foreach (var deactivationKey in deactivationKeys)
                        {
                            saveFileDialog.FileName = "DeactivationRequest" + fileCount++ + ".key";
                            var res = DialogResult.Retry;
                            // The loop ends only after the blob is written: cancelling or a failed
                            // write shows a message and opens the save dialog again for the same
                            // blob.
                            while (res == DialogResult.Retry)
                            {
                                res = saveFileDialog.ShowDialog();
                                if (res != DialogResult.OK)
                                {
                                    DialogManager.ShowModalMessageBox(
                                        Localization.GetString(@"SiteLicensingDeactivationRetryPathNotSelected") % saveFileDialog.FileName,
                                        null,
                                        DialogManager.Buttons.OK,
                                        DialogManager.Icon.Warning);
                                    res = DialogResult.Retry;
                                    continue;
                                }
                                try
                                {
                                    File.WriteAllBytes(saveFileDialog.FileName, deactivationKey);
                                }
                                catch (System.Exception ex)
                                {
                                    ms_loggerBase.Error("Save failed with error: {0}", ex.Message);
                                    DialogManager.ShowModalMessageBox(
                                        Localization.GetString(@"SiteLicensingDeactivationSaveFailed"),
                                        null,
                                        DialogManager.Buttons.OK,
                                        DialogManager.Icon.Error);
                                    res = DialogResult.Retry;
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Success also requires that the user did not close the spinner while the
                        // batches ran.
                        bSuccess = !m_bBusyDialogClosedByUser;
                    }
                    callback.Invoke(bSuccess);
                    return 0;
                });
            });
        }

        /// <summary>
        /// Uploads license bytes with the edition from the last confirmation list, or with null
        /// when no confirmation has been shown. On failure the error code is mapped to a localized
        /// message and shown. Returns whether the upload succeeded.
        /// </summary>
        protected bool UploadLicense_(ClusterGid clusterGid, byte[] license)
        {
            LicenseServerClass? lastSelectedEdition = null;
            if (m_licensesInfos != null)
            {
                lastSelectedEdition = m_licensesInfos.SelectedEdition;
            }

            EagleClr.Error lastResult = LicensingManager.UploadLicense(clusterGid, license, lastSelectedEdition);
            if (ErrorUtil.IsSuccess(lastResult))
            {
                return true;
            }

            DialogManager.ShowModalMessageBox(
                Localization.GetString(LicensingManager.GetLicenseKeyErrorMessage(lastResult)),
                null,
                DialogManager.Buttons.OK,
                DialogManager.Icon.Error);

            return false;
        }

        /// <summary>
        /// Sets PingFailed. With no network interface available it is set at once; otherwise a
        /// background task tries a TCP connection to the licensing host and sets it from the
        /// result.
        /// </summary>
        protected void DetectInternet_()
        {
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                string licenseServer =
                    m_bUseLegacyLicensing ? k_defaultPublicPingUrlLegacy : k_defaultPublicPingUrl;
                // The legacy host is probed on port 80, the other on 443.
                int port = m_bUseLegacyLicensing ? 80 : 443; // web or ssl port

                System.Threading.Tasks.Task.Run(() =>
                {
                    var tcpClient = new System.Net.Sockets.TcpClient();
                    try
                    {
                        // The wait is capped at 500 ms. A connection that has not completed by
                        // then leaves Connected false, so the probe counts as failed.
                        tcpClient.ConnectAsync(licenseServer, port).Wait(500);
                        PingFailed = (tcpClient.Client == null || !tcpClient.Client.Connected);
                    }
                    catch (Exception)
                    {
                        // Any exception, such as a DNS failure or a refused connection, counts as
                        // unreachable.
                        PingFailed = true;
                    }
                    tcpClient.Dispose();
                });
            }
            else
            {
                PingFailed = true;
            }
        }

        /// <summary>
        /// Uses the key's own expiry when it has one, otherwise the license-wide expiry.
        /// ExpiryHours counts hours from DateTimeOps.Epoch, so 48 gives Epoch plus two days. Zero
        /// gives default(DateTime), meaning no expiry to show.
        /// </summary>
        protected System.DateTime GetExpiry_(License license, ProductKeyFeatures features)
        {
            var expiry = features.Expiry ?? license.Key.Expiry;
            return (expiry.ExpiryHours != 0)
                ? (EagleClr.DateTimeOps.Epoch.AddHours(expiry.ExpiryHours)) : default(System.DateTime);
        }

        /// <summary>
        /// Same hour arithmetic as GetExpiry_ with no fallback: a missing renewal date or one of
        /// zero hours gives default(DateTime).
        /// </summary>
        protected System.DateTime GetRenewal_(ProductKeyFeatures features)
        {
            return (features.RenewalDate != null && features.RenewalDate.ExpiryHours != 0)
                ? (EagleClr.DateTimeOps.Epoch.AddHours(features.RenewalDate.ExpiryHours)) : default(System.DateTime);
        }

        /// <summary>
        /// Returns the first open application window whose title matches exactly, or null when none
        /// does.
        /// </summary>
        protected System.Windows.Window FindWindowByTitleString_(string title)
        {
            System.Windows.Window result = null;

            foreach (System.Windows.Window window in System.Windows.Application.Current.Windows)
            {
                if (window.Title == title)
                {
                    result = window;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits work items into batches of the configured maximum size; legacy licensing sends
        /// everything as one batch. With a size of 2, keys A, B, C become [A, B] and [C].
        /// </summary>
        private IEnumerable<IEnumerable<string>> SplitBatch_(IEnumerable<string> workItems)
        {
            if (m_bUseLegacyLicensing)
            {
                return new List<IEnumerable<string>>() { workItems };
            }

            var batchSize = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.ActivationBatchMaxSize);
            var splittedList = new List<List<string>>();
            var index = -1;
            foreach (var key in workItems)
            {
                // A new batch starts for the first item and whenever the current batch has reached
                // the configured size.
                if (index == -1 || splittedList[index].Count == batchSize)
                {
                    splittedList.Add(new List<string>(batchSize));
                    index++;
                }
                splittedList[index].Add(key);
            }

            return splittedList;
        }

        /// <summary>
        /// Shows the spinner as a modal box with no buttons on the UI thread and clears the cancel
        /// flag first. When that box returns false, the user is taken to have closed it: the flag
        /// is set and a second box without progress shows the cancel notice.
        /// </summary>
        private void DisplayBusyDialog_(string title)
        {
            TaskDispatch.ExecuteOnUiThread(() =>
            {
                m_bBusyDialogClosedByUser = false;
                m_busyStyle.Reset();
                m_busyStyle.ContentString = Localization.GetString(@"SiteLicensingLoadingLicenseDialogInfo");

                m_bBusyDialogClosedByUser = !DialogManager.ShowModalMessageBox(
                    m_busyStyle, title, DialogManager.Buttons.Empty, DialogManager.Icon.Info);

                if (m_bBusyDialogClosedByUser)
                {
                    m_busyStyle.ShouldShowProgress = false;
                    m_busyStyle.ContentString = Localization.GetString(@"SiteLicensingLoadingLicenseDialogCancelInfo");
                    DialogManager.ShowModalMessageBox(
                        m_busyStyle, title, DialogManager.Buttons.Empty, DialogManager.Icon.Info);
                }
                return 0;
            });
        }

        /// <summary>
        /// Closes the shared spinner on the UI thread; BatchOperation_ calls it after the last
        /// batch, whether the batches ended normally or stopped early.
        /// </summary>
        private void CloseBusyDialog_()
        {
            TaskDispatch.ExecuteOnUiThread(() =>
            {
                m_busyStyle.Close();
                    return 0;
            });
        }

        /// <summary>
        /// Runs execFn on each batch in order while the spinner shows progress, and returns the
        /// items of every batch that was attempted, including the batch that failed. It stops after
        /// a failed batch or once the spinner is closed. Empty input returns an empty list without
        /// showing the spinner.
        /// </summary>
        private IEnumerable<string> BatchOperation_(string busyDialogTitle, IEnumerable<string> workItems, ExecuteFunction execFn)
        {
            List<string> completedWorkItems = new List<string>();
            if (!workItems.Any())
            {
                return completedWorkItems;
            }

            DisplayBusyDialog_(busyDialogTitle);

            var batches = SplitBatch_(workItems);

            // Integer division: three batches advance the spinner by 33 each, for 99 in total.
            m_busyStyle.IncrementValue = 100 / batches.Count();
            foreach (var batch in batches)
            {
                bool bSuccess = execFn(batch);

                // Added before the result is checked, so a failed batch still counts as completed,
                // and the activation revert includes its keys.
                completedWorkItems.AddRange(batch);
                m_busyStyle.Increment();
                if (!bSuccess)
                {
                    break;
                }

                // Checked after each batch, so a cancel takes effect only once the running batch
                // has finished.
                if (m_busyStyle.IsClosed)
                {
                    break;
                }
            }

            CloseBusyDialog_();
            return completedWorkItems;
        }
    }
}
