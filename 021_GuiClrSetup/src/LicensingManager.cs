/*
 * Client-side licensing helper that reaches two kinds of license endpoint. The first is a protobuf
 * web API on the first server of a cluster, reached through SrpHttpClient. The second is a set of
 * activation and deactivation URLs read from config items and posted with LoggedWebClient.
 * UseLegacyLicensing decides per cluster which scheme applies, and several public calls branch on
 * it to a Legacy variant that sends percent-encoded form payloads and reads plain-text error
 * bodies instead of protobuf messages. A typical activation calls CreateEncryptedActivationRequest
 * to obtain request bytes, then SendActivationRequest to post them and return the server's answer.
 * All state is static: one logger and edition names localized once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using EagleClr;

using GuiClr.App;
using GuiClr.Configs;
using GuiClr.WpfBase;

using LicensingCs;
using LicensingClr;

using NetCs;

namespace GuiClr.Setup
{
    public static class LicensingManager
    {
        #region public
        /// <summary>
        /// Maps a numeric server class to its localized edition name by comparing against the
        /// LicenseServerClass values cast to UInt32; any number outside those eight cases,
        /// including zero unless an enum member equals it, yields the universal edition name.
        /// </summary>
        public static string GetStringFromClassNum(UInt32 licenseClass)
        {
            switch (licenseClass)
            {
                case (UInt32)LicenseServerClass.k_Enterprise:
                    return k_licenseServerClassEnterprise;
                case (UInt32)LicenseServerClass.k_Standard:
                    return k_licenseServerClassStandard;
                case (UInt32)LicenseServerClass.k_Core:
                    return k_licenseServerClassCore;
                case (UInt32)LicenseServerClass.k_EmbeddedEnterprise:
                    return k_licenseServerClassEmbeddedEnterprise;
                case (UInt32)LicenseServerClass.k_EmbeddedCore:
                    return k_licenseServerClassEmbeddedCore;
                case (UInt32)LicenseServerClass.k_H4:
                    return k_licenseServerClassH4;
                case (UInt32)LicenseServerClass.k_OEM1:
                    return k_licenseServerClassOEM1;
                case (UInt32)LicenseServerClass.k_OEM2:
                    return k_licenseServerClassOEM2;
                default:
                    break;
            }

            return k_licenseServerClassUniversal;
        }

        /// <summary>
        /// Wraps the encrypted license blob in a SiteLicense and posts it to the license service
        /// through UploadData_, so the result is Error.k_None on any success status or a mapped
        /// Error otherwise.
        /// </summary>
        public static Error UploadLicense(ClusterGid clusterGid, Byte[] encryptedLicense, LicenseServerClass? selectedEdition)
        {
            SiteLicense request = new SiteLicense();
            request.LegacyLicenseFileBlob = encryptedLicense;
            // TargetServerClass is set only when an edition was chosen; with a null edition the
            // field is left at whatever SiteLicense defaults it to.
            if (selectedEdition.HasValue == true)
            {
                request.TargetServerClass = (UInt32)selectedEdition;
            }

            return UploadData_("Upload License", request, clusterGid, "/LicenseService/Licenses/");
        }

        /// <summary>
        /// Returns null on success and an error message on failure, with the server's reply bytes
        /// in licenseResponse. In legacy mode licenseResponse is always null and the message comes
        /// from UploadDeactivationFileLegacy.
        /// </summary>
        public static string UploadDeactivationFile(Byte[] deactivateFile, ClusterGid clusterGid, out Byte[] licenseResponse)
        {
            string err = null;
            Byte[] payload = null;

            if (UseLegacyLicensing(clusterGid, GuiManager.Instance.SystemCatalog))
            {
                licenseResponse = payload;
                return UploadDeactivationFileLegacy(deactivateFile, clusterGid);
            }

            using (LoggedWebClient webclient = new LoggedWebClient(ms_logger))
            {
                try
                {
                    string uri = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.AutoDeactivationUrl);
                    // The deactivation file is posted unchanged, with no protobuf wrapping or
                    // percent encoding; the raw reply becomes licenseResponse.
                    payload = webclient.UploadData(nameof(UploadDeactivationFile), uri, deactivateFile);
                }
                catch (WebException ex)
                {
                    ms_logger.Error("Could not send deactivation request to license server with error: {0}", ex.Message);
                    // If the exception has no message, the connection-unavailable text is used so
                    // callers never get null on a caught WebException.
                    err = ex.Message ?? Localization.GetString("SiteLicensingInternetConnectionUnavailable");
                }
            }

            licenseResponse = payload;
            return err;
        }

        /// <summary>
        /// Legacy deactivation posts the file as an encoded form payload and treats any non-empty
        /// reply body as error text; an empty body means success and returns null.
        /// </summary>
        public static string UploadDeactivationFileLegacy(Byte[] deactivateFile, ClusterGid clusterGid)
        {
            string err = null;
            // The payload is built before the web client exists, so the "attachment_select="
            // prefix and percent encoding are applied exactly once per call.
            IEnumerable<byte> storpayload = GenerateLicensingServerPayload_(deactivateFile);

            using (LoggedWebClient webclient = new LoggedWebClient(ms_logger))
            {
                try
                {
                    string uri = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.AutoDeactivationUrlLegacy);
                    Byte[] response = webclient.UploadData(nameof(UploadDeactivationFileLegacy), uri, storpayload.ToArray());
                    if (response.Length != 0)
                    {
                        err = ProcessLicenseServerError_(System.Text.Encoding.UTF8.GetString(response));
                    }
                }
                catch (WebException ex)
                {
                    ms_logger.Error("Could not send deactivation request to license server with error: {0}", ex.Message);
                    err = ex.Message ?? Localization.GetString("SiteLicensingInternetConnectionUnavailable");
                }
            }

            return err;
        }

        /// <summary>
        /// The non-legacy path does not encrypt locally: it sends the product keys to the cluster's
        /// license service and returns the bytes it answers with, which callers then pass to
        /// SendActivationRequest. The legacy path builds and encrypts a validation key on the
        /// client instead.
        /// </summary>
        public static byte[] CreateEncryptedActivationRequest(ClusterGid clusterGid, IEnumerable<string> productKeys, ValidationKeyTypes validationKeyType = ValidationKeyTypes.k_Normal)
        {
            ISystemCatalog systemCatalog = GuiManager.Instance.SystemCatalog;

            if (UseLegacyLicensing(clusterGid))
            {
                return CreateEncryptedActivationRequestLegacy(clusterGid, productKeys, validationKeyType);
            }

            ActivationKeyRequest activateRequest = new ActivationKeyRequest();
            // Some product keys are stored in UI format which is below server format and don't have dashes
            activateRequest.ProductKeys = productKeys.Select(key => ProductKeyFormatOps.ToServerFormat(key));
            activateRequest.ValidationKeyType = validationKeyType;
            Byte[] payload = null;
            using (MemoryStream stream = new MemoryStream())
            {
                // The request must be fully serialized before stream.ToArray() is taken for the
                // HTTP body, which is why serialization and posting share this using block.
                ProtoBufHelper.Serialize(stream, activateRequest, ms_logger);

                SrpHttpClient httpClient = CreateRalvibexHttpClient_(clusterGid);
                // PostAsync starts the request here; GetPayload_ then blocks on the task and
                // throws SrpWebException for non-success statuses, which the catch below turns
                // into a null return.
                Task<HttpResponseMessage> responseTask = httpClient.PostAsync("/LicenseService/ActivationKey/", new ByteArrayContent(stream.ToArray()));

                // On an RALVIBEX error this logs and returns null without producing an error message.
                // Callers see null, which SendActivationRequest turns into "activation failed".
                try
                {
                    payload = GetPayload_(responseTask);
                }
                catch (SrpWebException ex)
                {
                    ms_logger.Error("Could not send activation key request to RALVIBEX server with error: {0}", ex.Message);
                }
            }

            return payload;
        }

        /// <summary>
        /// Two steps, each ending the call with null on failure: fetch the site fingerprint from
        /// the server, then build a serialized ValidationKey from it. The result is that key
        /// encrypted by LicensingCrypto.
        /// </summary>
        public static byte[] CreateEncryptedActivationRequestLegacy(ClusterGid clusterGid, IEnumerable<string> productKeys, ValidationKeyTypes validationKeyType = ValidationKeyTypes.k_Normal)
        {
            Byte[] siteFingerprint = GetSiteFingerprint(clusterGid);
            if (siteFingerprint == null)
            {
                return null;
            }

            Byte[] validationKey = GenerateValidationKey_(siteFingerprint, productKeys, validationKeyType);
            if (validationKey == null)
            {
                return null;
            }

            Byte[] encryptedValidationKey = LicensingCrypto.EncryptValidationKey(validationKey);
            return encryptedValidationKey;
        }

        /// <summary>
        /// Asks the license service to deactivate the given keys and returns the request blobs to
        /// forward to the external deactivation URL. On failure it returns null and sets errorMsg
        /// to a localization key name from GetLicenseKeyErrorMessage, not to localized text.
        /// </summary>
        public static IEnumerable<Byte[]> SendDeactivationRequest(
            ClusterGid clusterGid,
            IEnumerable<string> productKeys,
            out string errorMsg,
            bool reactivationRequest = false)
        {
            ISystemCatalog systemCatalog = GuiManager.Instance.SystemCatalog;

            errorMsg = null;
            DeactivationRequest deactivateRequest = new DeactivationRequest();
            deactivateRequest.ReactivationRequest = reactivationRequest;
            // Keys go through ProductKeyFormatOps.ToServerFormat, as in
            // CreateEncryptedActivationRequest, so UI-format keys without dashes reach the server
            // in its expected form.
            deactivateRequest.ProductKeys = productKeys.Select(key => ProductKeyFormatOps.ToServerFormat(key));

            Byte[] payload = null;

            using (MemoryStream stream = new MemoryStream())
            {
                ProtoBufHelper.Serialize(stream, deactivateRequest, ms_logger);

                SrpHttpClient httpClient = CreateRalvibexHttpClient_(clusterGid);
                Task<HttpResponseMessage> responseTask = httpClient.PostAsync("/LicenseService/Deactivate/", new ByteArrayContent(stream.ToArray()));

                try
                {
                    payload = GetPayload_(responseTask);
                }
                catch (SrpWebException ex)
                {
                    ms_logger.Error("Could not send deactivation request to RALVIBEX server with error: {0}", ex.Message);

                    // Error statuses are mapped through HandleRalvibexServerError_, so a 400 body
                    // carrying a LicenseKeyError becomes a specific message key such as a
                    // channels-exceeded message instead of the generic one.
                    Error licenseError = HandleRalvibexServerError_(ex.StatusCode, ex.Response);
                    errorMsg = LicensingManager.GetLicenseKeyErrorMessage(licenseError);
                    return null;
                }
            }

            // The legacy check runs after the request has already been posted to the RALVIBEX server.
            // In legacy mode the raw response bytes are returned as a single request and are not
            // parsed as a ValidationKeySet.
            if (UseLegacyLicensing(clusterGid))
            {
                return new List<byte[]>() { payload };
            }
            else
            {
                using (MemoryStream stream = new MemoryStream(payload))
                {
                    // The reply is read as a ValidationKeySet; a null result or a set with neither
                    // list filled is treated as a malformed reply and gives null without setting
                    // errorMsg.
                    ValidationKeySet validationKeys = ProtoBufHelper.Deserialize<ValidationKeySet>(stream, ms_logger);
                    if (validationKeys == null ||
                        (validationKeys.LicenseRequests == null && validationKeys.ValidationKeys == null))
                    {
                        ms_logger.Error("Failed to deserialize deactivation response.");
                        return null;
                    }

                    // An older RALVIBEX server fills only ValidationKeys. In that case the whole raw
                    // payload is forwarded as one item so the caller still has something to send.
                    if (validationKeys.LicenseRequests == null)
                    {
                        // In case the RALVIBEX server is older than the client.. just pass it on :/
                        ms_logger.WarningFunc(nameof(SendDeactivationRequest), "Received old deactivation key format from server.");
                        return new List<byte[]>() { payload };
                    }

                    return validationKeys.LicenseRequests;
                }
            }
        }

        /// <summary>
        /// Returns the server's activation reply, or null with errorMsg set. A null
        /// activationRequest is the signal CreateEncryptedActivationRequest gives on failure, so it
        /// is reported as a generic activation failure before any network call.
        /// </summary>
        public static byte[] SendActivationRequest(ClusterGid clusterGid, Byte[] activationRequest, out string errorMsg)
        {
            if (activationRequest == null)
            {
                errorMsg = Localization.GetString("WebActivateActivationFailed");
                return null;
            }

            if (UseLegacyLicensing(clusterGid))
            {
                return SendActivationRequestLegacy(activationRequest, out errorMsg);
            }

            Byte[] response = null;

            using (LoggedWebClient webclient = new LoggedWebClient(ms_logger))
            {
                try
                {
                    string uri = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.AutoActivationUrl);
                    // The request bytes are posted unchanged to the configured activation URL; the
                    // reply, if any, is returned to the caller as is.
                    response = webclient.UploadData(nameof(SendActivationRequest), uri, activationRequest);
                }
                catch (WebException ex)
                {
                    // Timeouts get their own localized message; every other WebException uses its
                    // own message, falling back to the connection-unavailable text.
                    if (ex.Status == WebExceptionStatus.Timeout)
                    {
                        errorMsg = Localization.GetString("SiteLicensingRequestTimedOut");
                    }
                    else
                    {
                        errorMsg = ex.Message ?? Localization.GetString("SiteLicensingInternetConnectionUnavailable");
                    }
                    return null;
                }
            }

            // An empty or missing reply is not treated as success, because the caller needs
            // license bytes to continue.
            if (response == null || response.Length == 0)
            {
                errorMsg = Localization.GetString("WebActivateActivationFailed");
                return null;
            }

            errorMsg = null;
            return response;
        }

        /// <summary>
        /// Legacy activation decides success by the response Content-Type: text/html means the body
        /// is an error message to localize, application/octet-stream means the body is the license.
        /// For any other content type, and for a null request, it returns null with errorMsg left
        /// null.
        /// </summary>
        public static byte[] SendActivationRequestLegacy(Byte[] activationRequest, out string errorMsg)
        {
            errorMsg = null;
            if (activationRequest == null)
            {
                return null;
            }

            // The request is percent-encoded and prefixed with "attachment_select=" by
            // GenerateLicensingServerPayload_ before upload.
            IEnumerable<Byte> storPayload = GenerateLicensingServerPayload_(activationRequest);
            using (LoggedWebClient webclient = new LoggedWebClient(ms_logger))
            {
                try
                {
                    string uri = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.AutoActivationUrlLegacy);
                    Byte[] response = webclient.UploadData(nameof(SendActivationRequestLegacy), uri, storPayload.ToArray());

                    // When LicenseServer fails, it seem to have the "Content-Type" dispostition to "text/html"
                    // So we set our error message to the error message in LicenseServer response
                    if (webclient.ResponseHeaders["Content-Type"].Contains("text/html"))
                    {
                        // The HTML body is decoded as UTF-8 and passed to
                        // ProcessLicenseServerError_, which splits it into a message key and its
                        // parameters.
                        errorMsg = ProcessLicenseServerError_(System.Text.Encoding.UTF8.GetString(response));
                    }

                    // When LicenseServer is successful, it will respond with "Content-Type" filetype and send the Base-64 encoded license
                    else if (webclient.ResponseHeaders["Content-Type"].Contains("application/octet-stream"))
                    {
                        return response;
                    }
                }
                catch (WebException ex)
                {
                    ms_logger.Error("Could not send activation request to license server with error: {0}", ex.Message);
                    errorMsg = ex.Message ?? Localization.GetString("SiteLicensingInternetConnectionUnavailable");
                }
            }

            return null;
        }

        /// <summary>
        /// Posts an ActivateDemoRequest naming the demo class; the reply body is ignored and only
        /// the mapped status is returned.
        /// </summary>
        public static Error RequestDemoLicense(ClusterGid clusterGid, string demoLicenseClass)
        {
            ActivateDemoRequest request = new ActivateDemoRequest();
            request.demoLicenseClass = demoLicenseClass;
            return UploadData_("Request demo", request, clusterGid, "/LicenseService/ActivateDemo/");
        }

        /// <summary>
        /// Posts the chosen server class as its UInt32 value; like RequestDemoLicense it returns
        /// Error.k_None on success.
        /// </summary>
        public static Error SetTargetServerClass(ClusterGid clusterGid, LicenseServerClass targetServerClass)
        {
            TargetServerClassRequest request = new TargetServerClassRequest();
            request.ServerClass = (UInt32)targetServerClass;
            return UploadData_("Target server class", request, clusterGid, "/LicenseService/TargetServerClass/");
        }

        /// <summary>
        /// Sends a raw license to the service and returns its unparsed reply bytes, or null when
        /// the server answers with an error status; no error code is produced for the caller.
        /// </summary>
        public static byte[] GetApplicableFeatureCounts(ClusterGid clusterGid, byte[] rawLicense)
        {
            ApplicableFeatureCountsRequest request = new ApplicableFeatureCountsRequest();
            request.License = new SiteLicense();
            request.License.LegacyLicenseFileBlob = rawLicense;

            using (MemoryStream stream = new MemoryStream())
            {
                ProtoBufHelper.Serialize(stream, request, ms_logger);

                SrpHttpClient httpClient = CreateRalvibexHttpClient_(clusterGid);
                Task<HttpResponseMessage> responseTask = httpClient.PostAsync("/LicenseService/ApplicableFeatureCounts/", new ByteArrayContent(stream.ToArray()));

                try
                {
                    return GetPayload_(responseTask);
                }
                catch (SrpWebException ex)
                {
                    ms_logger.Error("Could not retrieve applicable feature counts from RALVIBEX server: {0}", ex.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// The ForceLegacyLicensing config item is checked first and overrides the cluster's
        /// capabilities. The catalog argument only lets callers supply their own; null falls back
        /// to the GUI manager's catalog.
        /// </summary>
        public static bool UseLegacyLicensing(ClusterGid clusterGid, ISystemCatalog systemCatalog = null)
        {
            if (systemCatalog == null)
            {
                systemCatalog = GuiManager.Instance.SystemCatalog;
            }

            if (GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ForceLegacyLicensing) == true)
            {
                return true;
            }

            // Legacy mode applies when the override config item is set, or when no server in the
            // cluster has the RALVIBEX licence capability. All() returns true for a cluster with no
            // servers, so an empty cluster counts as legacy.
            return systemCatalog.GetServers(clusterGid).All(s => !s.Caps[ServerCap.License_RALVIBEX_Server]);
        }

        /// <summary>
        /// True only when every server in the cluster was installed by the factory installer type;
        /// as with All() elsewhere, a cluster with no servers also gives true.
        /// </summary>
        public static bool HasFactoryServerLicense(ClusterGid clusterGid, ISystemCatalog systemCatalog = null)
        {
            if (systemCatalog == null)
            {
                systemCatalog = GuiManager.Instance.SystemCatalog;
            }

            return systemCatalog.GetServers(clusterGid).All(s => (s.InstallerType == InstallerType.Factory));
        }
        #endregion

        #region private
        /// <summary>
        /// Shared post helper for requests whose reply content is not needed: it serializes the
        /// request, posts it to the given path on the cluster's server, and keeps only the outcome.
        /// Success gives Error.k_None; an error status is mapped by HandleRalvibexServerError_. The
        /// callee argument is not used in the body.
        /// </summary>
        private static Error UploadData_<T>(string callee, T request, ClusterGid clusterGid, string address)
        {
            Error err = Error.k_None;
            using (MemoryStream stream = new MemoryStream())
            {
                ProtoBufHelper.Serialize(stream, request, ms_logger);

                SrpHttpClient httpClient = CreateRalvibexHttpClient_(clusterGid);
                Task<HttpResponseMessage> responseTask = httpClient.PostAsync(address, new ByteArrayContent(stream.ToArray()));
                try
                {
                    GetPayload_(responseTask);
                }
                catch (SrpWebException ex)
                {
                    ms_logger.Error("Upload data failed with error: {0}", ex.Message);
                    err = HandleRalvibexServerError_(ex.StatusCode, ex.Response);
                }
            }
            return err;
        }

        /// <summary>
        /// Turns an Error into a localization key name rather than a localized string; callers must
        /// look it up themselves. Max-style errors map to "PreventedBy" keys and exceeded-style
        /// errors to "DeactivationFailed" keys.
        /// </summary>
        public static string GetLicenseKeyErrorMessage(Error errorCode)
        {
            switch (errorCode)
            {
                case Error.k_BulkLicenseMaxScpChannels:
                    return "SiteLicensingPreventedByMaxWeaponDetection";

                case Error.k_BulkLicenseScpChannelsExceeded:
                    return "SiteLicensingDeactivationFailedWeaponDetectionChannelsExceeded";

                case Error.k_BulkLicenseMaxFaceMatch:
                    return "SiteLicensingPreventedByMaxFaceMatch";

                case Error.k_BulkLicenseFaceMatchChannelsExceeded:
                    return "SiteLicensingDeactivationFailedFaceMatchChannelsExceeded";

                case Error.k_BulkLicenseMaxAnalytics:
                    return "SiteLicensingPreventedByMaxAnalytics";

                case Error.k_BulkLicenseAnalyticsChannelsExceeded:
                    return "SiteLicensingDeactivationFailedAnalyticsChannelsExceeded";

                case Error.k_BulkLicenseMaxCameras:
                    return "SiteLicensingPreventedByCurrentMaxDevices";

                case Error.k_BulkLicenseReappliedOldLicense:
                    return "SiteLicensingReappliedOldLicense";

                case Error.k_BulkLicenseMaxClusters:
                    return "SiteLicensingPreventedByCluster";

                case Error.k_BulkLicenseMaxDevices:
                    return "SiteLicensingPreventedByMaxDevices";

                case Error.k_BulkLicenseMaxRules:
                    return "SiteLicensingPreventedByMaxRules";

                case Error.k_BulkLicenseRulesExceeded:
                    return "SiteLicensingDeactivationFailedRulesExceeded";

                case Error.k_BulkLicensePosChannelsExceeded:
                    return "SiteLicensingDeactivationFailedPosConnectionsExceeded";

                case Error.k_BulkLicenseLprChannelsExceeded:
                    return "SiteLicensingDeactivationFailedLprChannelsExceeded";

                case Error.k_BulkLicenseCameraChannelsExceeded:
                    return "SiteLicensingDeactivationFailedCameraConnectionsExceeded";

                case Error.k_BulkLicensePartialDeactivation:
                    return "SiteLicensingDeactivationFailedPartialDeactivation";

                case Error.k_BulkLicenseInvalidFile:
                    return "SiteLicensingInvalidLicenseFile";

                case Error.k_BulkLicenseMixedLicenseClass:
                    return "WebActivateSiteLicenseMixEdition";

                case Error.k_BulkLicenseSiteFingerprintError:
                    return "SiteLicensingInvalidSiteFingerprintError";

                case Error.k_BulkLicenseBoundFingerprintError:
                    return "SiteLicensingInvalidServerBoundFingerprintError";

                case Error.k_LicenseAuthenticationError:
                    return "SiteLicensingAuthenticationError";

                default:
                    // Error.e_Protobuf_Deserialization is compared in the default branch rather
                    // than as a case label; both 422 replies and unreadable 400 bodies from
                    // HandleRalvibexServerError_ end here as the malformed-response key.
                    if ((Error)Error.e_Protobuf_Deserialization == errorCode)
                    {
                        return "SiteLicensingMalformedError";
                    }
                    else
                    {
                        return "SiteLicensingUnknownError";
                    }
            }
        }

        /// <summary>
        /// Builds the legacy validation key: product keys, version k_validationKeyVersion, the
        /// requested type, and the site fingerprint decoded from the bytes the server returned. It
        /// returns the key serialized to protobuf, ready for encryption.
        /// </summary>
        private static Byte[] GenerateValidationKey_(Byte[] siteFingerprint, IEnumerable<string> productKeys, ValidationKeyTypes validationType)
        {
            ValidationKey validationKey = new ValidationKey();
            validationKey.ProductKeys = productKeys;
            validationKey.Version = k_validationKeyVersion;
            validationKey.Type = validationType;
            using (MemoryStream stream = new MemoryStream(siteFingerprint))
            {
                validationKey.SiteFingerprint = ProtoBufHelper.Deserialize<SiteFingerprint>(stream, ms_logger);
            }

            // For trial keys the first product key is read as an edition name, not a real key. The
            // edition number is counted from the end of the enum: with three TrialLicenseEditions
            // names and a parsed value of 0, TrialLicenseEdition is (3 - 1) - 0 = 2. The product
            // key list is then emptied so the edition name is not sent as a key.
            if (validationType == ValidationKeyTypes.k_Trial && productKeys.Any())
            {
                // Enum.IsDefined with a string matches member names exactly, so an unknown or
                // differently cased name leaves TrialLicenseEdition unset while the key list is
                // still cleared.
                if (Enum.IsDefined(typeof(TrialLicenseEditions), productKeys.First()))
                {
                    validationKey.TrialLicenseEdition = (UInt32)(Enum.GetNames(typeof(TrialLicenseEditions)).Length - 1)
                                                        - (UInt32)Enum.Parse(typeof(TrialLicenseEditions), productKeys.First());
                }
                validationKey.ProductKeys = new List<string>();
            }

            using (MemoryStream stream = new MemoryStream())
            {
                ProtoBufHelper.Serialize(stream, validationKey, ms_logger);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// GETs the validation-key path, whose reply body is the serialized site fingerprint, and
        /// returns the raw bytes. An error status is logged and gives null, which makes
        /// CreateEncryptedActivationRequestLegacy return null.
        /// </summary>
        private static Byte[] GetSiteFingerprint(ClusterGid clusterGid)
        {
            /// For Non-UI web service calls, no need to deserialize the HTTP payload.
            string siteFingerprintURI = "/LicenseService/ValidationKey/";
            SrpHttpClient httpClient = CreateRalvibexHttpClient_(clusterGid);
            Task<HttpResponseMessage> responseTask = httpClient.GetAsync(siteFingerprintURI);
            try
            {
                return GetPayload_(responseTask);
            }
            catch (SrpWebException ex)
            {
                ms_logger.Error("Could not get site fingerprint with error: {0}", ex.Message);
            }

            return null;
        }

        /// Atemps to deserialize the response and return the payload. Throws an exception for any
        /// status messages that are not of the OK category
        private static Byte[] GetPayload_(Task<HttpResponseMessage> responseTask)
        {
            // Blocks on the task. Non-success statuses become SrpWebException carrying the status
            // code and any body, so callers can map them through HandleRalvibexServerError_. A success
            // response without content returns null.
            HttpResponseMessage responseMessage = responseTask.Result;

            if (!responseMessage.IsSuccessStatusCode)
            {
                // Construct a special web exception that will hold the status code and reason 
                SrpWebException ex = new SrpWebException(
                    string.Format("{0} ({1})", (Int32)responseMessage.StatusCode, responseMessage.ReasonPhrase));

                if (responseMessage.Content != null)
                {
                    ex.Response = responseMessage.Content.ReadAsByteArrayAsync().Result;
                }

                ex.StatusCode = responseMessage.StatusCode;
                throw ex;
            }

            if (responseMessage.Content != null)
            {
                return responseMessage.Content.ReadAsByteArrayAsync().Result;
            }

            return null;
        }

        /// Creates a HttpClient object using the RALVIBEX server hosting the Licens Service. The RALVIBEX
        /// server is chosen as the first server in the cluster
        private static SrpHttpClient CreateRalvibexHttpClient_(ClusterGid clusterGid)
        {
            // The first server returned by the catalog is used, and its first secure endpoint
            // supplies both the URI and the FQDN passed to SrpHttpClient.
            IServerInfo ralvibexServerInfo = GuiManager.Instance.SystemCatalog.GetServers(clusterGid).FirstOrDefault();

            Uri uri;
            string fqdn = string.Empty;

            if (ralvibexServerInfo == null)
            {
                uri = new Uri(String.Empty);
            }
            else
            {
                uri = ralvibexServerInfo.SecureEndpoints.FirstOrDefault().ToUri();
                fqdn = ralvibexServerInfo.SecureEndpoints.FirstOrDefault().Fqdn;
            }

            IRpcLoginInfo loginInfo = GuiManager.Instance.LoginManager.GetRpcAuthenticationInfo(clusterGid);
            // Credentials come from the login manager for this cluster, and the protobuf content
            // type is set on the session so every request body is sent as protobuf.
            return new SrpHttpClient(
                new ClientSessionInfo(loginInfo.Username, loginInfo.Password, loginInfo.SessionToken, "application/x-google-protobuf"),
                uri,
                fqdn);
        }

        /// <summary>
        /// Turns a server error body into display text. The first line is a localization key and
        /// each later line fills %1%, %2% and so on in order. For example "Key\r\nA\r\nB" gives
        /// Key's text with %1% replaced by A and %2% by B. Empty input or an empty lookup falls
        /// back to the unknown-exception text.
        /// </summary>
        private static string ProcessLicenseServerError_(string rawError)
        {
            string processedError = null;
            // Servers return error messages with extra params separated with \r\n
            string[] splitErrors = rawError.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (splitErrors.Length > 0)
            {
                // First error is the main message in the dictionary
                processedError = Localization.GetUnprocessedString(splitErrors[0]);

                // Fill in the params of the main error message, in order
                for (int i = 1; i < splitErrors.Length; i++)
                {
                    processedError = processedError.Replace("%" + i + "%", splitErrors[i]);
                }
            }

            if (String.IsNullOrEmpty(processedError))
            {
                processedError = Localization.GetString("WebActivateUnknownException");
            }
            return processedError;
        }

        /// Special encoding scheme is for LicenseServer within serviceability system
        private static IEnumerable<Byte> GenerateLicensingServerPayload_(Byte[] licensingServerRequest)
        {
            Byte[] reqBytes;
            // Capacity is three characters per byte, the worst case where every byte becomes
            // "%xx".
            StringBuilder builder = new StringBuilder(3 * licensingServerRequest.Length);
            foreach (Byte b in licensingServerRequest)
            {
                // Only ASCII letters and digits pass through as is; every other byte becomes a
                // percent sign and two lowercase hex digits, so a space (32) becomes "%20".
                if ((b >= 97 && b <= 122) || (b >= 65 && b <= 90) || (b >= 48 && b <= 57))
                {
                    builder.Append((Char)b);
                }
                else
                {
                    builder.AppendFormat("%{0:x2}", (Int32)b);
                }
            }
            reqBytes = System.Text.Encoding.ASCII.GetBytes(builder.ToString());
            // The encoded bytes are concatenated lazily after the "attachment_select=" form-field
            // prefix; callers call ToArray() to materialize the body.
            return System.Text.Encoding.ASCII.GetBytes("attachment_select=").Concat(reqBytes);
        }

        /// Categorize an RALVIBEX server error based on its status code. Status codes are expanded later
        /// if the need is there.
        private static Error HandleRalvibexServerError_(HttpStatusCode statusCode, Byte[] response)
        {
            // Forbidden becomes an authentication error. BadRequest is expected to carry a
            // protobuf LicenseKeyError whose native code is converted to the managed Error enum.
            // Any status not listed becomes k_Fail.
            switch (statusCode)
            {
                case HttpStatusCode.Forbidden:
                    return Error.k_LicenseAuthenticationError;

                case HttpStatusCode.BadRequest:
                    // The response bytes come from GetPayload_; an unreadable body yields null
                    // from Deserialize and is reported as a deserialization error instead of a
                    // specific license error.
                    LicenseKeyError licenseKeyError = ProtoBufHelper.Deserialize<LicenseKeyError>(new MemoryStream(response), ms_logger);
                    if (licenseKeyError == null)
                    {
                        return Error.e_Protobuf_Deserialization;
                    }
                    return ErrorUtil.ToManaged(licenseKeyError.ErrorCode);

                case (HttpStatusCode)422: //HttpStatusCode.UnprocessableEntity: Not supported in .Net 4.5
                    // Obscure deserialization errors like invalid license files. Licensing design
                    // treats them the same as malformed decryption on an RALVIBEX server
                    return Error.e_Protobuf_Deserialization;

                default:
                    return Error.k_Fail;
            }
        }
        #endregion

        #region fields
        /// <summary>
        /// Written into every ValidationKey built by GenerateValidationKey_ for the legacy
        /// activation path.
        /// </summary>
        private static readonly UInt32 k_validationKeyVersion = 3;

        /// <summary>
        /// These names are resolved once, when the class is first initialized, so a later change of
        /// UI language is not reflected in GetStringFromClassNum.
        /// </summary>
        private static readonly string k_licenseServerClassEnterprise = Localization.GetString("LicenseServerClass_enterprise");
        private static readonly string k_licenseServerClassStandard = Localization.GetString("LicenseServerClass_standard");
        private static readonly string k_licenseServerClassCore = Localization.GetString("LicenseServerClass_core");
        private static readonly string k_licenseServerClassEmbeddedEnterprise = Localization.GetString("LicenseServerClass_embEnterprise");
        private static readonly string k_licenseServerClassEmbeddedCore = Localization.GetString("LicenseServerClass_embCore");
        private static readonly string k_licenseServerClassH4 = Localization.GetString("LicenseServerClass_H4");
        private static readonly string k_licenseServerClassOEM1 = Localization.GetString("LicenseServerClass_oem1");
        private static readonly string k_licenseServerClassOEM2 = Localization.GetString("LicenseServerClass_oem2");
        private static readonly string k_licenseServerClassUniversal = Localization.GetString("LicenseServerClass_universal");

        /// <summary>
        /// The nameof parts give the logger name "GuiClr.Setup.LicensingManager"; every method here
        /// logs through this one instance.
        /// </summary>
        private static Logger ms_logger = new Logger(nameof(GuiClr) + "." + nameof(GuiClr.Setup) + "." + nameof(LicensingManager));
        #endregion
    }
}
