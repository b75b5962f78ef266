using EagleClr;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using GuiClr.App.DataTracking.Revulytics.ReachOut;
using GuiClr.App.Enums;
using RUISDK_5_6_0;
using GuiClr.App.Helpers;
using GuiClr.Configs;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Concrete reporting SDK proxy to communicate with Revulytics SDK.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RevulyticsProxy : IReportingSdkProxy, IReachOutSdkProxy, IDataTrackingObserver
    {
        /// <summary>
        /// Passed to StopSDK during Dispose.
        /// </summary>
        const int k_timeToWaitOnCloseMs = 3000;

        const string k_appName = "RALVIBEX";
        /// <summary>
        /// Appended to LocalApplicationData and handed to CreateConfig as the SDK's file location.
        /// </summary>
        const string k_userLoggingLocation = @"Galrarel\Client Logs\";
        /// <summary>
        /// Registry value holding the highest site license seen. It is read at startup and only
        /// ever raised by MaxSiteLicenseChanged.
        /// </summary>
        const string k_registryEditionKey = "Edition";
        /// <summary>
        /// If any of these three environment variables is non-empty, the test configuration is
        /// forced.
        /// </summary>
        const string k_devInternal = "DEV_INTERNAL";
        const string k_devInternalVc12 = "DEV_EXTERNAL_VC12";
        const string k_devDataTracking = "DEV_DATATRACKING";

        private readonly GuiManager m_guiManager;
        private readonly IClientSettingsManager m_clientSettingsManager;
        /// <summary>
        /// Serialises event tracking and custom property updates. OptOut, TrackException and reach
        /// out checks do not take it.
        /// </summary>
        private readonly object m_lock = new object();
        /// <summary>
        /// Test and release values come in pairs. IsForProductionUsage_ picks one pair, once, in
        /// the constructor.
        /// </summary>
        private readonly string m_productTestId = "<PRODUCT_TEST_ID>";
        private readonly string m_revulyticsTestKey = "<REVULYTICS_TEST_AES_KEY>";
        private readonly string m_revulyticsTestUrl = "<REVULYTICS_TEST_SERVER>";
        private readonly string m_productReleaseId = "<PRODUCT_RELEASE_ID>";
        private readonly string m_revulyticsReleaseKey = "<REVULYTICS_RELEASE_AES_KEY>";
        private readonly string m_revulyticsReleaseUrl = "<REVULYTICS_RELEASE_SERVER>";
        private readonly IRevulyticsSdkProxy m_revulyticsSDK;
        private readonly IVersionUtils m_versionUtils; 
        private readonly IEnvironmentVariables m_environmentVariables;
        private readonly IRegistryHelper m_registryHelper;

        /// <summary>
        /// Kept as a string and parsed into SiteLicenses whenever it is compared.
        /// </summary>
        private string m_productEdition;
        private int m_majorVersion;
        private int m_minorVersion;
        private int m_cycle;
        private int m_buildNumber;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="revulyticsSdkProxy">Proxy for Revulytics SDK.</param>
        /// <param name="guiManager">GuiManager</param>
        /// <param name="clientSettingsManager">Client Settings Manager</param>
        /// <param name="environmentVariables">For getting development environment variables</param>
        /// <param name="registryHelper">For getting and setting client settings values that are expected later</param>
        /// <param name="versionUtils">For gettings major, minor, and cycle client version</param>
        public RevulyticsProxy(IRevulyticsSdkProxy revulyticsSdkProxy, GuiManager guiManager, IClientSettingsManager clientSettingsManager,
            IEnvironmentVariables environmentVariables, IRegistryHelper registryHelper, IVersionUtils versionUtils)
        {
            // A null guiManager falls back to the singleton. The three helpers below throw
            // ArgumentException when null.
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_environmentVariables = environmentVariables;
            m_clientSettingsManager = clientSettingsManager ?? throw new ArgumentException("Client Settings not available");
            m_registryHelper = registryHelper ?? throw new ArgumentException("Registry Helper not available");
            m_versionUtils = versionUtils ?? throw new ArgumentException("Version Utils not available");
            m_revulyticsSDK = revulyticsSdkProxy;

            var userLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), k_userLoggingLocation);
            var httpsConnection = 2;

            // Must run first, because IsForProductionUsage_ reads m_minorVersion and
            // SetupProductData_ builds the version string from these fields.
            SetClientVersionNumbers_();

            // The test configuration is used unless every production condition holds.
            if (!IsForProductionUsage_())
            {
                m_revulyticsSDK.CreateConfig(userLocation, m_productTestId, k_appName, m_revulyticsTestUrl, httpsConnection, m_revulyticsTestKey, false, false);
            }
            else
            {
                m_revulyticsSDK.CreateConfig(userLocation, m_productReleaseId, k_appName, m_revulyticsReleaseUrl, httpsConnection, m_revulyticsReleaseKey, false, false);
            }

            // Product data is set only after CreateConfig has run.
            SetupProductData_();

            // Non-normal application types and users who declined usage data are opted out before
            // the SDK starts. The SDK is still started afterwards.
            if (m_guiManager.ApplicationType != ApplicationType.NORMAL || !m_clientSettingsManager.ShouldSendUsageData)
            {
                m_revulyticsSDK.OptOut();
            }

            m_revulyticsSDK.StartSDK();
        }

        /// <summary>
        /// Opt-out of data tracking
        /// </summary>
        public void OptOut()
        {
            m_revulyticsSDK.OptOut();
        }

        /// <summary>
        /// Logs a new entry to the sdk proxy.
        /// </summary>
        /// <param name="dataEntry">Data Entry where information about a data tracking log is kept.</param>
        /// <returns>True if log event is processed successfully.</returns>
        public bool LogEntry(IDataEntry dataEntry)
        {
            switch (dataEntry)
            {
                case RevulyticsDataEntryDefault dataEntryRevulyticsDefault:
                    return LogEvent_(dataEntryRevulyticsDefault);
                case RevulyticsDataEntryCustom dataEntryRevulyticsCustom:
                    return LogEvent_(dataEntryRevulyticsCustom);
                case RevulyticsDataEntryText dataEntryRevulyticsText:
                    return LogEvent_(dataEntryRevulyticsText);
                default:
                    return false;
            }
        }

        public bool TryGetReachOutMessage(out string message, out int messageCount, out int messageType)
        {
            // A successful check that reports zero messages still counts as no message.
            return (m_revulyticsSDK.CheckForReachOut(out message, out messageCount, out messageType) == RUIResult.SUCCESS && messageCount > 0);
        }

        /// <summary>
        /// Sets all initial product data into runtime and custom property values.
        /// </summary>
        private void SetupProductData_()
        {
            m_productEdition = GetProductEditionFromRegistry_();

            var language = m_clientSettingsManager.Locale;
            // Falls back to the UI culture's two-letter code, for example "en".
            if (string.IsNullOrEmpty(language))
            {
                language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            }

            var clientVersion = CreateClientVersionString_();

            m_revulyticsSDK.SetProductData(m_productEdition, language, clientVersion, m_buildNumber.ToString());
            
            InitializeCustomProperties_();
        }

        /// <summary>
        /// Property ids 1, 2 and 3 are the same ids the camera count, site count and privilege
        /// setters below update. They start at "0", "0" and Unknown until the first change
        /// notification.
        /// </summary>
        private void InitializeCustomProperties_()
        {
            m_revulyticsSDK.SetCustomProperty(1u, "0");
            m_revulyticsSDK.SetCustomProperty(2u, "0");
            m_revulyticsSDK.SetCustomProperty(3u, DataTrackingUserPrivilege.Unknown.ToString());
        }

        /// <summary>
        /// For example, version 7, 4, 2 gives "7.4.2". The build number is passed separately, and
        /// hotfix is not included.
        /// </summary>
        private string CreateClientVersionString_()
        {
            return m_majorVersion + "." + m_minorVersion + "." + m_cycle;
        }

        /// <summary>
        /// Gets the product edition from the registry, should be setup before
        /// </summary>
        /// <returns>site license as defined in DataTrackingSiteLicense</returns>
        private string GetProductEditionFromRegistry_()
        {
            // Returns the name of SiteLicenses.Unknown when no value has been stored yet.
            return m_registryHelper.GetRegistryValue(k_registryEditionKey, SiteLicenses.Unknown.ToString());
        }

        /// <summary>
        /// handles Basic log entry and send it to the sdk proxy.
        /// </summary>
        /// <param name="dataEntry">Data Entry where information about a data tracking log is kept.</param>
        /// <returns>True if log event is processed successfully.</returns>
        private bool LogEvent_(RevulyticsDataEntryDefault dataEntry)
        {
            lock (m_lock)
            {
                RUIResult result;
                // A plain event has no value field, so cluster ids force a text event instead.
                if (string.IsNullOrEmpty(dataEntry.ClusterDataCollectionGids))
                {
                    result = m_revulyticsSDK.TrackEvent(dataEntry.Name, dataEntry.Action);
                }
                else
                {
                    // Revulytics doesn't have a way to pass in this kind of data so just put it in a Text event
                    result = m_revulyticsSDK.TrackEventText(dataEntry.Name, dataEntry.Action, dataEntry.ClusterDataCollectionGids);
                }

                return result == RUIResult.SUCCESS;
            }
        }

        /// <summary>
        /// Handles Custom log entry with list of custom parameters and sends it to the sdk proxy.
        /// </summary>
        /// <param name="dataEntry">Data Entry where information about a data tracking log is kept.</param>
        /// <returns>True if log event is processed successfully.</returns>
        private bool LogEvent_(RevulyticsDataEntryCustom dataEntry)
        {
            lock (m_lock)
            {
                // This appends to the entry's own list, so logging the same entry twice adds the
                // pair twice.
                if (!string.IsNullOrEmpty(dataEntry.ClusterDataCollectionGids))
                {
                    // Revulytics doesn't have a way to pass in this kind of data so just put it in as a custom dimension
                    dataEntry.KeyValuePairs.Add(new RUINameValuePair(RevulyticsResources.ClusterDataCollectionKey, dataEntry.ClusterDataCollectionGids));
                }
                var result =  m_revulyticsSDK.TrackEventCustom(dataEntry.Name, dataEntry.Action, dataEntry.KeyValuePairs);
                return result == RUIResult.SUCCESS;
            }
        }

        /// <summary>
        /// Handles Text log entry and send it to the sdk proxy.
        /// </summary>
        /// <param name="dataEntry">Data Entry where information about a data tracking log is kept.</param>
        /// <returns>True if log event is processed successfully.</returns>
        private bool LogEvent_(RevulyticsDataEntryText dataEntry)
        {
            lock (m_lock)
            {
                RUIResult result;
                if (!string.IsNullOrEmpty(dataEntry.ClusterDataCollectionGids))
                {
                    // The text and the cluster ids string are joined with StringDelimiter.
                    result = m_revulyticsSDK.TrackEventText(dataEntry.Name, dataEntry.Action, dataEntry.Text + RevulyticsResources.StringDelimiter + dataEntry.ClusterDataCollectionGids);
                }
                else
                {
                    result = m_revulyticsSDK.TrackEventText(dataEntry.Name, dataEntry.Action, dataEntry.Text);
                }
                return result == RUIResult.SUCCESS;
            }
        }

        /// <summary>
        /// Tracks a new event of type exception and send it over to sdk proxy.
        /// </summary>
        /// <param name="exceptionData">Object that will contain all exception related information.</param>
        public void TrackException(RUIExceptionEvent exceptionData)
        {
            // Runs outside m_lock.
            m_revulyticsSDK.TrackException(exceptionData);
        }

        /// <summary>
        /// Updates the custom property value on camera count change.
        /// </summary>
        /// <param name="cameraCount">Current count of cameras.</param>
        public void CameraCountChanged(int cameraCount)
        {
            lock (m_lock)
            {
                m_revulyticsSDK.SetCustomProperty(1u, cameraCount.ToString());
            }
        }

        /// <summary>
        /// Updates the custom property value on site count change.
        /// </summary>
        /// <param name="siteCount">Current count of sites.</param>
        public void SiteCountChanged(int siteCount)
        {
            lock (m_lock)
            {
                m_revulyticsSDK.SetCustomProperty(2u, siteCount.ToString());
            }
        }

        /// <summary>
        /// Updates the custom property value on user privilege change.
        /// </summary>
        /// <param name="privilegeLevel">User privilege level.</param>
        public void UserPrivilegeChanged(DataTrackingUserPrivilege privilegeLevel)
        {
            lock (m_lock)
            {
                m_revulyticsSDK.SetCustomProperty(3u, privilegeLevel.ToString());
            }
        }

        /// <summary>
        /// Updates product info custom property if a higher site license is set
        /// </summary>
        /// <param name="siteLicense">The site license associated with higher site count</param>
        public void MaxSiteLicenseChanged(SiteLicenses siteLicense)
        {
            // If the stored edition does not parse, the current value is the default SiteLicenses
            // value. Ranking follows the enum's underlying values, and the edition is only ever
            // raised. SetProductData is not called here, so the SDK receives the new edition when
            // the constructor next reads it from the registry.
            Enum.TryParse(m_productEdition, out SiteLicenses currentMaxSiteLicense);
            if (siteLicense != SiteLicenses.Unknown && currentMaxSiteLicense < siteLicense)
            {
                m_registryHelper.SetRegistryValue(k_registryEditionKey, siteLicense.ToString());
                m_productEdition = siteLicense.ToString();
            }
        }

        /// <summary>
        /// If set to even the version of the client is a production release.
        /// If set to odd the version of the client is a test release.
        /// </summary>
        /// <returns>True if the version of the client is a production release.</returns>
        private bool IsForProductionUsage_()
        {
            // An even minor version counts as a release, for example 5.2. An odd one counts as a
            // test build, for example 5.3.
            var isProduction = m_minorVersion % 2 == 0;


            // True only when none of the three variables is set.
            var isDev =
                string.IsNullOrEmpty(m_environmentVariables.GetVariable(k_devInternal)) &&
                string.IsNullOrEmpty(m_environmentVariables.GetVariable(k_devInternalVc12)) &&
                string.IsNullOrEmpty(m_environmentVariables.GetVariable(k_devDataTracking));

            // A non-default URL in either config item forces the test configuration.
            var isNotUsingCustomUrl =
                    m_guiManager.ConfigItemManager.IsStringConfigItemAtDefault(ConfigItemNames.RevulyticsTestUrl) &&
                    m_guiManager.ConfigItemManager.IsStringConfigItemAtDefault(ConfigItemNames.RevulyticsProductionUrl);

            return isProduction && isDev && isNotUsingCustomUrl;
        }

        /// <summary>
        /// The application version is set to be X.Y.Z pattern and SDK uses them separately.
        /// This method is used to set them so they can be concatenated later.
        /// </summary>
        private void SetClientVersionNumbers_()
        {
            // The hotfix number is read into a local variable and discarded.
            var hotfixVersion = 0;
            m_versionUtils.GetClientVersionWithBuildNumber(ref m_majorVersion, ref m_minorVersion, ref m_cycle,
                ref hotfixVersion, ref m_buildNumber);
        }

        /// <summary>
        /// Stops and disposes the SDK.
        /// </summary>
        public void Dispose()
        {
            // The SDK is stopped, with a timeout, before it is disposed.
            m_revulyticsSDK?.StopSDK(k_timeToWaitOnCloseMs);
            m_revulyticsSDK?.Dispose();
        }
    }
}
