/*
 * Backs a setup page that lists one cluster's site licences and lets the user add, remove,
 * refresh, reactivate or upgrade them, check eligibility for upcoming versions, request a demo and
 * change the cluster's edition. OnSelectObject_ picks the cluster, reads its ISiteLicensesInfo and
 * hands it to OnLicenseChanged_. That method turns the Old5xLicenses and current Licenses into
 * sorted LicensingViewerInfo rows, prunes the selection and rebuilds the edition selector data.
 * The same handler stays subscribed to SiteLicensesChanged, so later updates rebuild everything
 * the same way. Upcoming versions are fetched on a background task after the first load. Most
 * bound properties derive from m_licenses, the edition selector data or m_sharedProperties, so
 * each setter raises notifications for every dependent property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleClr.Detail;
using GuiClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.SystemTree;
using Newtonsoft.Json;
using NetCs.Http;

namespace GuiClr.Setup
{
    /// <summary>
    /// The page is registered through the static Info property, which supplies its title, icon and
    /// category, plus OnSetupAvailabilityChanged_ as the test deciding whether the page is offered
    /// for a selected object.
    /// </summary>
    public class LicensingSetup : DirectorySetupPage
    {
        public Dictionary<LicenseServerClass, LicensingCs.LicenseFeatures> m_actualMaximumFeatureCountsEntries;

        /// <summary>
        /// Set in OnSelectObject_ before any licence is loaded; every dialog, catalog lookup and
        /// edition change on this page uses it.
        /// </summary>
        private ClusterGid m_clusterGid;
        /// <summary>
        /// The info object the page is currently subscribed to; OnLicenseChanged_ swaps it and
        /// Dispose unsubscribes from it.
        /// </summary>
        private ISiteLicensesInfo m_siteLicensesInfo;
        /// <summary>
        /// Backing collection for SelectedLicenses; its CollectionChanged event drives the
        /// AnyLicenseSelected and AllowRemoveLicense notifications.
        /// </summary>
        private ObservableCollection<LicensingViewerInfo> m_selectedLicences;

        /// <summary>
        /// Rows shown in the grid, replaced as a whole through the Licenses setter so that column
        /// and button states are recomputed.
        /// </summary>
        private List<LicensingViewerInfo> m_licenses;
        private bool m_bIsEligibleForDemo;
        private Command m_sortCommand;
        /// <summary>
        /// SelectedLicenses is pointed at the collection before the handler is attached.
        /// m_originalEdition starts as the same cast value SelectedEdition returns when no selector
        /// data exists, so the two compare equal before any data loads.
        /// </summary>
        public LicensingSetup() : base(false)
        {
            // The page shows no standard setup buttons and no cancel; its actions are the licence
            // commands declared further down.
            SetupButtons = SetupButtonType.NoButtons;
            CancelCommand.Available = false;

            m_licenses = new List<LicensingViewerInfo>();

            m_selectedLicences = new ObservableCollection<LicensingViewerInfo>();
            SelectedLicenses = m_selectedLicences;

            m_originalEdition = (LicenseServerClass)255;
            ApplyEditionChangesCommand = new DelegateCommand(ApplyEditionChanges_, CanApplyEditionChanges_);

            m_selectedLicences.CollectionChanged += OnSelectedLicensesChanged_;

            m_sortCommand = new Command(null, OnSort_, null);

            m_sharedProperties = new LicensingSharedProperties();
        }

        /// <summary>
        /// Detaches both handlers so that the site licences object and the selection collection no
        /// longer call back into a disposed page.
        /// </summary>
        public override void Dispose()
        {
            if (m_siteLicensesInfo != null)
            {
                m_siteLicensesInfo.SiteLicensesChanged -= OnLicenseChanged_;
            }

            m_selectedLicences.CollectionChanged -= OnSelectedLicensesChanged_;

            base.Dispose();
        }

        #region Edition changed

        private LicenseServerClass m_originalEdition;
        private bool m_bAllowEditingLicenseWhenInBadState;
        private LicensingConfirmDataList m_editionSelectorDataList;
        /// <summary>
        /// Text for the Integrations column: k_hasAbility when either integration connection count
        /// is above zero, otherwise k_missingAbility. k_version5License fills ServerName for Old5x
        /// rows that match no server.
        /// </summary>
        private readonly string k_hasAbility = Localization.GetString("LicenseViewerHasAbility");
        private readonly string k_missingAbility = Localization.GetString("LicenseViewerMissingAbility");
        private readonly string k_version5License = Localization.GetString("SiteLicensing5xLicense");
        private LicensingSharedProperties m_sharedProperties;

        /// <summary>
        /// True only when the selector shows an edition other than the one last loaded or applied,
        /// and the selector has at least one edition to offer.
        /// </summary>
        private bool CanApplyEditionChanges_()
        {
            return m_originalEdition != SelectedEdition && EditionTypes != null && EditionTypes.Count > 0;
        }

        /// <summary>
        /// A cluster with more than one server may only be set to Enterprise; any other choice is
        /// stopped locally with the cluster error before LicensingManager is called. For example,
        /// two servers with Standard selected shows the SiteLicensingPreventedByCluster text.
        /// </summary>
        private void ApplyEditionChanges_()
        {
            if (GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid).Count() > 1 && SelectedEdition != LicenseServerClass.Enterprise)
            {
                ShowLicensingPreventedDialog_(Error.LicensingDisallowedByClusterNotes);
                return;
            }

            // On failure m_originalEdition keeps its old value, so the selector still differs from
            // it and the apply command stays available for another try.
            Error setEditionError = LicensingManager.SetTargetServerClass(m_clusterGid, SelectedEdition);
            if (!ErrorUtil.IsSuccess(setEditionError))
            {
                ShowLicensingPreventedDialog_(setEditionError);
            }
            else
            {
                // Recording the applied edition makes CanApplyEditionChanges_ false until the user
                // picks another edition.
                m_originalEdition = SelectedEdition;
            }
        }

        #endregion

        #region License Operations

        /// <summary>
        /// Passes every product key already on the cluster, flattened from all rows, together with
        /// the current edition.
        /// </summary>
        private void OnAddLicenses_()
        {
            DialogManager.ShowModal(new LicensingAdd(m_clusterGid, m_licenses.SelectMany(l => l.ProductKeys), m_originalEdition));
        }

        /// <summary>
        /// Major version of the first server the catalog returns for the cluster, or 0 when it
        /// returns none.
        /// </summary>
        private uint GetClusterMajorVersion_() => GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid).FirstOrDefault()?.Version.Major ?? 0;

        /// <summary>
        /// Versions offered by the eligibility check, newest first; the list is empty until
        /// RetrieveUpcomingVersions_ has run.
        /// </summary>
        private List<uint> m_upcomingVersions = new List<uint>();

        /// <summary>
        /// Set once the retrieval has run, whatever it found; AllowCheckLicenseEligibility stays
        /// false until then.
        /// </summary>
        private bool m_upcomingVersionsPopulated;

        /// <summary>
        /// Runs on a background task started by OnSelectObject_, since it may block on an HTTP
        /// request. With the Ralvibex8AnnouncedEnabled config item on, the list is just 8.
        /// Otherwise it counts down from the announced version to a lower bound.
        /// </summary>
        private void RetrieveUpcomingVersions_()
        {
            var isRalvibex8AnnouncedEnabled = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.Ralvibex8AnnouncedEnabled);
            if (isRalvibex8AnnouncedEnabled)
            {
                m_upcomingVersions = new List<uint>() {8u};
            }
            else
            {
                var announcedVersion = RetrieveLatestAnnouncedRALVIBEXVersion_();

                var eligibleVersions = new List<uint>();
                // The lower bound is the cluster's own major when an upgrade is required,
                // otherwise the next major. Example: announced 9 and cluster major 7 with no
                // upgrade pending gives bound 8 and the list {9, 8}; with an upgrade pending it
                // gives {9, 8, 7}. An announced version below the bound, such as 0 against a bound
                // of 8, gives an empty list.
                var clusterMajorVersion = IsUpgradeRequired ? GetClusterMajorVersion_() : GetClusterMajorVersion_() + 1;
                for (var v = announcedVersion; v >= clusterMajorVersion; v--)
                {
                    eligibleVersions.Add(v);
                }

                m_upcomingVersions = eligibleVersions;
            }

            // The notification goes out only after the list is assigned, so the binding reads the
            // finished list.
            m_upcomingVersionsPopulated = true;
            RaisePropertyChanged_(nameof(AllowCheckLicenseEligibility));
        }

        /// <summary>
        /// Reads the URL from configuration and returns 0 when it is not set; otherwise it waits
        /// for the body from SendHttpAsync_ and parses LatestAnnouncedVersion from the JSON as a
        /// uint.
        /// </summary>
        private uint RetrieveLatestAnnouncedRALVIBEXVersion_()
        {
            var client = GuiManager.Instance.HttpClientFactory.GetHttpClient(HttpClientType.Immediate);
            var url = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.RALVIBEXAnnouncedVersionsUrl);
            if (string.IsNullOrEmpty(url))
            {
                return 0;
            }

            var uri = new Uri(url);

            var request = new HttpRequestMessage { Method = HttpMethod.Get, RequestUri = uri };
            var resultTask = SendHttpAsync_(client, request);

            // Blocks until the response text is ready; SendHttpAsync_ catches failures while
            // sending or reading and hands back "0" in their place.
            var result = resultTask.Result;
            try
            {
                // Any failure here yields 0, including a body that is not the expected JSON, a
                // missing field or a number outside the uint range.
                return uint.Parse(JsonConvert.DeserializeObject<RALVIBEXAnnouncedVersions>(result).LatestAnnouncedVersion);
            }
            catch
            {
                return 0;
            }               
        }

        /// <summary>
        /// ConfigureAwait(false) means the continuations do not need the caller's context, which
        /// matters because the caller blocks on .Result.
        /// </summary>
        private async Task<string> SendHttpAsync_(HttpClient client, HttpRequestMessage request)
        {
            try
            {
                var response = await client.SendAsync(request).ConfigureAwait(false);
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch
            {
                // After a send or read failure the caller receives "0" as the body and ends with
                // version 0 either way.
                return "0";
            }
        }

        /// <summary>
        /// Does nothing until upcoming versions exist. The target edition defaults to Enterprise
        /// when the info has none. Its feature counts come from the ApplicableFeatureCounts entry
        /// whose ServerClass number matches, with a missing ServerClass counting as 0, or from
        /// empty features when no entry matches.
        /// </summary>
        private void OnCheckLicenseEligibility_()
        {
            if (!m_upcomingVersions.Any())
            {
                return;
            }

            var targetServerClass = m_siteLicensesInfo.TargetServerClass ?? LicenseServerClass.Enterprise;
            var model = new LicenseEligibilityViewModel(
                m_siteLicensesInfo.ApplicableFeatureCounts.FirstOrDefault(b => (b.ServerClass ?? 0) == (uint)targetServerClass)?.Features ?? new LicensingCs.LicenseFeatures(),
                GetClusterMajorVersion_(),
                m_clusterGid,
                m_upcomingVersions,
                targetServerClass,
                m_siteLicensesInfo.CameraChannelsInUse,
                m_siteLicensesInfo.LicenseEligibilityAdapter,
                null
            );

            DialogManager.ShowModal(model, Localization.GetString("LicenseEligibilityTitle"));
        }

        /// <summary>
        /// The dialog receives the SelectedLicenses collection itself along with the current
        /// edition.
        /// </summary>
        private void OnRemoveLicenses_()
        {
            DialogManager.ShowModal(new LicensingRemove(m_clusterGid, SelectedLicenses, m_originalEdition));
        }

        /// <summary>
        /// Only active rows are refreshed, and nothing happens when no row is active, the same
        /// activity test AllowRefreshLicenses applies. The refresh runs directly, without a modal
        /// dialog.
        /// </summary>
        private void OnRefreshLicenses_()
        {
            var activeLicenses = m_licenses.Where(l => l.IsActive);
            if (activeLicenses.Count() == 0)
                return;
            
            var licensingRefresh = new LicensingRefresh(m_clusterGid, activeLicenses.SelectMany(l => l.ProductKeys), m_originalEdition);
            licensingRefresh.RefreshLicenses();
        }

        /// <summary>
        /// Reactivation and upgrade open the same dialog with every row; they differ only in the
        /// LicenseType passed.
        /// </summary>
        private void OnReactivateLicenses_()
        {
            DialogManager.ShowModal(new LicensingInactive(m_clusterGid, LicenseType.Reactivation, Licenses, m_originalEdition));
        }

        private void OnUpgradeLicenses_()
        {
            DialogManager.ShowModal(new LicensingInactive(m_clusterGid, LicenseType.Upgrade, Licenses, m_originalEdition));
        }

        #endregion

        #region Demo Operations

        private void OnRequestDemoLicense_()
        {
            DialogManager.ShowModal(new LicensingRequestDemo(m_clusterGid));
        }

        #endregion

        #region Handling check box licenses status on refresh
        /// <summary>
        /// Called once from OnSelectObject_ and afterwards by SiteLicensesChanged. Unsubscribing
        /// from the held object before subscribing to the argument keeps exactly one subscription,
        /// even when both are the same object. The edition data and original edition are reset
        /// before rebuilding, so nothing from the previous state survives a change.
        /// </summary>
        private void OnLicenseChanged_(ISiteLicensesInfo siteLicenses)
        {
            if (m_siteLicensesInfo != null)
            {
                m_siteLicensesInfo.SiteLicensesChanged -= OnLicenseChanged_;
            }

            siteLicenses.SiteLicensesChanged += OnLicenseChanged_;
            m_siteLicensesInfo = siteLicenses;

            IsEligibleForDemo = siteLicenses.IsEligibleForDemo;

            m_editionSelectorDataList = null;
            m_originalEdition = (LicenseServerClass)255;

            // With no current and no Old5x licences, the selection and rows are cleared and the
            // selector is notified while its data is null. That hides the edition selector and
            // makes every edition total 0.
            if (siteLicenses.Licenses.Count == 0 && siteLicenses.Old5xLicenses.Count == 0)
            {
                // We have no licence.
                m_selectedLicences.Clear();
                Licenses = new List<LicensingViewerInfo>();
                OnEditionSelectorChanged_();
                return;
            }

            // The catalog's servers are used below to name the server that each Old5x licence
            // belongs to.
            var serverInfos = GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid);

            // An Old5x row finds its server by comparing each server id's Uuid bytes with the
            // licence's ServerUuid; with no uuid or no match, ServerName falls back to
            // k_version5License. The expiry shown is the grace period expiry, and the row counts
            // as in grace period whenever that period has not expired.
            var old5xLicenses = siteLicenses.Old5xLicenses.Select(l =>
            {
                string serverName = null;
                if (serverInfos != null && l.ServerUuid != null)
                {
                    var nameOfServerWithLicense = serverInfos.Where(g => EagleCs.Uuid.Parse(g.Id.UuidString()).ToByteArray().SequenceEqual(l.ServerUuid)).Select(n => n.Name).FirstOrDefault();
                    if (nameOfServerWithLicense != null)
                    {
                        serverName = nameOfServerWithLicense;
                    }
                }

                return new LicensingViewerInfo(null) {
                    ProductKeys        = l.ProductKeys,
                    Class              = LicensingManager.GetStringFromClassNum((uint)l.Class),
                    Cameras            = l.SiteUsageCounts.CameraChannelsUsed,
                    Analytics          = l.SiteUsageCounts.AnalyticsChannelsUsed,
                    Clients            = l.SiteUsageCounts.ClientConnectionsUsed,
                    LPR                = l.SiteUsageCounts.Lpr5ChannelsUsed,
                    OpenALPR           = l.SiteUsageCounts.Lpr6ChannelsUsed,
                    POS                = l.SiteUsageCounts.PosSourcesUsed,
                    FaceMatch          = l.SiteUsageCounts.FaceMatchChannelsUsed,
                    WeaponDetection    = l.SiteUsageCounts.WeaponDetectionChannelsUsed,
                    Microphones        = l.SiteUsageCounts.AudioChannelsUsed,
                    Integrations       = l.SiteUsageCounts.IntegrationConnectionsUsed > 0 || l.SiteUsageCounts.IntegrationWEPConnectionsUsed > 0 ? k_hasAbility : k_missingAbility,
                    FailoverChannels   = l.SiteUsageCounts.FailoverChannelsUsed,
                    LicenseId          = l.LicenseServerMappingId,
                    ExpiryDate         = l.GracePeriodExpiryHours,
                    IsExpired          = l.IsGracePeriodExpired,
                    ValidityFlag       = l.ValidityType,
                    ServerName         = serverName ?? k_version5License,
                    DemoType           = 0,
                    SKU                = "",
                    LicenseVersion     = l.LicenseVersion,
                    AppVersion         = LicenseInfo.LicenseVersionToAppVersionMapping(l.LicenseVersion),
                    IsInGracePeriod    = !l.IsGracePeriodExpired
                };
            });

            // Each current licence carries one product key. Unlike Old5x rows, these also set FIPS
            // cameras, renewal and Type, and their expiry comes from GetSiteLicenseExpiry_.
            var licenses = siteLicenses.Licenses.Select(l => {
                var myEL = new LicensingViewerInfo(null);
                myEL.ProductKeys = new[] { l.ProductKey };
                myEL.Class = LicensingManager.GetStringFromClassNum((uint)l.Class);
                myEL.Cameras = l.SiteUsageCounts.CameraChannelsUsed;
                myEL.FipsCameras = l.SiteUsageCounts.FipsCameraChannelsUsed;
                myEL.Analytics = l.SiteUsageCounts.AnalyticsChannelsUsed;
                myEL.Clients = l.SiteUsageCounts.ClientConnectionsUsed;
                myEL.LPR = l.SiteUsageCounts.Lpr5ChannelsUsed;
                myEL.OpenALPR = l.SiteUsageCounts.Lpr6ChannelsUsed;
                myEL.POS = l.SiteUsageCounts.PosSourcesUsed;
                myEL.FaceMatch = l.SiteUsageCounts.FaceMatchChannelsUsed;
                myEL.WeaponDetection = l.SiteUsageCounts.WeaponDetectionChannelsUsed;
                myEL.Microphones = l.SiteUsageCounts.AudioChannelsUsed;
                myEL.Integrations = l.SiteUsageCounts.IntegrationConnectionsUsed > 0 || l.SiteUsageCounts.IntegrationWEPConnectionsUsed > 0 ? k_hasAbility : k_missingAbility;
                myEL.FailoverChannels = l.SiteUsageCounts.FailoverChannelsUsed;
                myEL.LicenseId = l.LicenseServerMappingId;
                myEL.ExpiryDate = GetSiteLicenseExpiry_(l);
                myEL.RenewalDate = l.Renewal;
                myEL.IsExpired = l.IsDemoExpired;
                myEL.ValidityFlag = l.ValidityType;
                myEL.DemoType = l.DemoType;
                myEL.SKU = l.SKU;
                myEL.LicenseVersion = l.LicenseVersion;
                myEL.AppVersion = LicenseInfo.ExtractAppVersion(l.ProductKeyVersion, (uint)l.SiteUsageCounts.IntegrationWEPConnectionsUsed, (uint)l.LicenseVersion);
                // A default DateTime means no grace period was set, so such a licence is not shown
                // as in grace period even when IsGracePeriodExpired is false.
                myEL.IsInGracePeriod = !l.IsGracePeriodExpired && l.GracePeriodExpiryHours != new DateTime();
                myEL.Type = l.Type;

                return myEL;
            });

            // Old5x rows come first before sorting. A sorter built with a null argument sets the
            // initial order, while OnSort_ passes the view's sort parameter instead.
            var licensingViewerInfos = old5xLicenses.Concat(licenses).ToList();

            var sorter = new LicenseViewerInfoSorter(null);
            Licenses = sorter.Sort(licensingViewerInfos).ToList();

            // Drops selected rows whose ProductKeys are not found among the rebuilt rows; each
            // removal raises the selection notifications.
            var validProductKeys = Licenses.Select(l => l.ProductKeys);
            // ToList takes a snapshot of the matches before removing, because an
            // ObservableCollection cannot be changed while it is being enumerated.
            foreach (var licenseInfo in m_selectedLicences.Where(l => !validProductKeys.Contains(l.ProductKeys)).ToList())
            {
                m_selectedLicences.Remove(licenseInfo);
            }

            // Runs after Licenses is assigned, and itself raises the edition selector and edition
            // total notifications.
            SetupEditionSelection(siteLicenses);

            // Update column width propertys
            m_sharedProperties.UpdateColumnViewStates(licensingViewerInfos, true);
            // Column visibility is derived from the rows' contents inside m_sharedProperties, and
            // every width property reads it, so each width must be raised after the update.
            RaisePropertyChanged_(() => LicenseIdColumnWidth);
            RaisePropertyChanged_(() => IntegrationSupportColumnWidth);
            RaisePropertyChanged_(() => EditionColumnWidth);
            RaisePropertyChanged_(() => SkuColumnWidth);
            RaisePropertyChanged_(() => LprColumnWidth);
            RaisePropertyChanged_(() => AnalyticsColumnWidth);
            RaisePropertyChanged_(() => FipsCameraColumnWidth);
            RaisePropertyChanged_(() => Lpr6ColumnWidth);
            RaisePropertyChanged_(() => FaceColumnWidth);
            RaisePropertyChanged_(() => WeaponColumnWidth);
            RaisePropertyChanged_(() => RenewalColumnWidth);
            RaisePropertyChanged_(() => AllowRefreshLicenses);
        }

        /// <summary>
        /// Edition precedence is the info's TargetServerClass, then ClusterLicenses if any current
        /// licence has that class, then Standard if any has that class, otherwise Enterprise.
        /// Example: no target, with licences of classes Standard and ClusterLicenses, gives
        /// ClusterLicenses. Old5x licences are not consulted.
        /// </summary>
        private void SetupEditionSelection(ISiteLicensesInfo siteLicenses)
        {
            // Set original edition
            if (siteLicenses.TargetServerClass.HasValue)
            {
                m_originalEdition = siteLicenses.TargetServerClass.Value;
            }
            else if (siteLicenses.Licenses.FirstOrDefault(l => l.Class == LicenseServerClass.ClusterLicenses) != null)
            {
                m_originalEdition = LicenseServerClass.ClusterLicenses;
            }
            else if (siteLicenses.Licenses.FirstOrDefault(l => l.Class == LicenseServerClass.Standard) != null)
            {
                m_originalEdition = LicenseServerClass.Standard;
            }
            else
            {
                m_originalEdition = LicenseServerClass.Enterprise;
            }

            // Set edition selector data
            m_editionSelectorDataList = new LicensingConfirmDataList(siteLicenses.ApplicableFeatureCounts, m_clusterGid) {
                SelectedEdition = m_originalEdition
            };
            // The selector starts on the original edition, so CanApplyEditionChanges_ stays false
            // until the user changes it.
            OnEditionSelectorChanged_();
        }

        /// <summary>
        /// Raising SelectedLicenses as well lets bindings on the property itself re-read it after
        /// any add, remove or clear.
        /// </summary>
        private void OnSelectedLicensesChanged_(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged_(() => SelectedLicenses);

            RaisePropertyChanged_(() => AnyLicenseSelected);
            RaisePropertyChanged_(() => AllowRemoveLicense);
        }

        /// <summary>
        /// obj is the sort command's parameter, passed unchanged to LicenseViewerInfoSorter; the
        /// re-sorted list goes through the Licenses setter, so column and button states refresh
        /// too.
        /// </summary>
        private void OnSort_(object obj)
        {
            var sorter = new LicenseViewerInfoSorter(obj);
            Licenses = sorter.Sort(m_licenses).ToList();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Maps the licensing errors listed to localized text, using the unknown-error text for any
        /// other code, and shows the result in an error message box with an Ok button.
        /// </summary>
        private void ShowLicensingPreventedDialog_(Error errorReason)
        {
            ScopedFmt msg;
            switch (errorReason)
            {
                case Error.LicensingDisallowedByMaxRules:
                    msg = Localization.GetString("SiteLicensingPreventedByMaxRules");
                    break;
                case Error.LicensingDisallowedByMaxDevices:
                    msg = Localization.GetString("SiteLicensingPreventedByMaxDevices");
                    break;
                case Error.LicensingDisallowedByMaxAnalytics:
                    msg = Localization.GetString("SiteLicensingPreventedByMaxAnalytics");
                    break;
                case Error.LicensingDisallowedByMaxFaceMatch:
                    msg = Localization.GetString("SiteLicensingPreventedByMaxFaceMatch");
                    break;
                case Error.LicensingDisallowedByMaxWeaponDetection:
                    msg = Localization.GetString("SiteLicensingPreventedByMaxWeaponDetection");
                    break;
                case Error.LicensingDisallowedByClusterNotes:
                    msg = Localization.GetString("SiteLicensingPreventedByCluster");
                    break;
                case Error.LicensingDisallowedByCurrentMaxDevices:
                    msg = Localization.GetString("SiteLicensingPreventedByCurrentMaxDevices");
                    break;
                default:
                    msg = Localization.GetString("SiteLicensingUnknownError");
                    break;

            }

            DialogManager.ShowModalMessageBox(
                msg,
                Localization.GetString("SiteLicensingApplyFailedTitle"),
                DialogManager.Buttons.Ok,
                DialogManager.Icon.Error
            );
        }
        
        /// <summary>
        /// A default DateTime stands for "no date" in every check here and is also what is returned
        /// when no date applies. For Upgrade or Expired validity with a grace period set, the
        /// earlier of the grace and demo expiries wins; otherwise the demo expiry is returned if
        /// set. Example: Upgrade validity, grace ending in ten days and demo in five returns the
        /// demo date.
        /// </summary>
        private DateTime GetSiteLicenseExpiry_(ILicenseInfo licInfo)
        {
            bool hasDemoExpiry = licInfo.DemoExpiryHours != new DateTime();
            if (licInfo.ValidityType == LicenseValidityType.Upgrade || licInfo.ValidityType == LicenseValidityType.Expired)
            {
                if (licInfo.GracePeriodExpiryHours != new DateTime())
                {
                    if (hasDemoExpiry && licInfo.DemoExpiryHours < licInfo.GracePeriodExpiryHours)
                    {
                        return licInfo.DemoExpiryHours;
                    }

                    return licInfo.GracePeriodExpiryHours;
                }
            }

            if (hasDemoExpiry)
            {
                return licInfo.DemoExpiryHours;
            }

            return new DateTime();
        }

        /// <summary>
        /// Hides the base availability check for this page. The page is offered only for a cluster
        /// whose servers are not of mixed versions, where the user holds AddRemoveCameras, and
        /// where at least one server reports the UseSiteLicensing capability. The first test that
        /// fails returns false.
        /// </summary>
        protected static new bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Cluster)
            {
                return false;
            }

            // Verify that the user has access to some servers installed on the cluster (and SL is supported)
            if (info.mixedServerVersions)
            {
                return false;
            }

            var clusterGid = info.gid.ToClusterGid;
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AddRemoveCameras, clusterGid))
            {
                return false;
            }

            // Only if they're supported
            if (!GuiManager.Instance.SystemCatalog.GetServers(clusterGid).Any(s => ((EagleClr.Flags<ServerCap>)s.Caps)[ServerCap.UseSiteLicensing]))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the page when the selection is not a cluster or no site licences info exists.
        /// Legacy licensing always allows editing in a bad state; otherwise a config item decides.
        /// The first load runs synchronously here, then upcoming versions are fetched in the
        /// background, so eligibility stays unavailable until that finishes.
        /// </summary>
        protected override void OnSelectObject_()
        {
            if (SelectedObject.Type != GidType.Cluster)
            {
                Close();
                return;
            }

            m_clusterGid = SelectedObject.ToClusterGid;
            var info = GuiManager.Instance.SiteLicensesInfoManager.GetSiteLicensesInfo(m_clusterGid);
            if (info == null)
            {
                Close();
                return;
            }

            if (LicensingManager.UseLegacyLicensing(m_clusterGid, null))
            {
                m_bAllowEditingLicenseWhenInBadState = true;
            }
            else
            {
                m_bAllowEditingLicenseWhenInBadState = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AllowEditingLicenseWhenInBadState);
            }

            OnLicenseChanged_(info);

            Task.Run(() => {
                RetrieveUpcomingVersions_();
            });
        }

        #endregion

        /// <summary>
        /// A new SetupPageInfo is built on every read of this property.
        /// </summary>
        public static new ISetupPageInfo Info { get { return new SetupPageInfo<LicensingSetup>(Localization.GetString("LicensingViewTitle"), ResourceLoader.GetSvgSource("SvgIconsSetupLicense"), Localization.GetString("SetupCategoryOther"), OnSetupAvailabilityChanged_); } }

        /// <summary>
        /// The setter assigns through SetValue_, then recomputes column visibility and raises every
        /// width and every state derived from the rows, including eligibility, which also depends
        /// on the upcoming versions.
        /// </summary>
        public List<LicensingViewerInfo> Licenses
        {
            get { return m_licenses; }
            set
            {
                SetValue_(ref m_licenses, value, () => Licenses);

                m_sharedProperties.UpdateColumnViewStates(m_licenses, true);
                RaisePropertyChanged_(() => LicenseIdColumnWidth);
                RaisePropertyChanged_(() => IntegrationSupportColumnWidth);
                RaisePropertyChanged_(() => EditionColumnWidth);
                RaisePropertyChanged_(() => SkuColumnWidth);
                RaisePropertyChanged_(() => LprColumnWidth);
                RaisePropertyChanged_(() => AnalyticsColumnWidth);
                RaisePropertyChanged_(() => FipsCameraColumnWidth);
                RaisePropertyChanged_(() => Lpr6ColumnWidth);
                RaisePropertyChanged_(() => FaceColumnWidth);
                RaisePropertyChanged_(() => WeaponColumnWidth);
                RaisePropertyChanged_(() => RenewalColumnWidth);

                RaisePropertyChanged_(() => IsReactivationRequired);
                RaisePropertyChanged_(() => IsUpgradeRequired);
                RaisePropertyChanged_(() => ShowInactiveLicense);
                RaisePropertyChanged_(() => AllowAddLicense);
                RaisePropertyChanged_(() => AllowRefreshLicenses);
                RaisePropertyChanged_(() => AllowCheckLicenseEligibility);
                RaisePropertyChanged_(() => AllowSeeCheckLicenseEligibility);
            }
        }

        /// <summary>
        /// Same instance as m_selectedLicences, assigned once in the constructor.
        /// </summary>
        public ObservableCollection<LicensingViewerInfo> SelectedLicenses { get; private set; }

        public ObservableCollection<LicenseServerClass> EditionTypes
        {
            get
            {
                return m_editionSelectorDataList?.EditionTypes;
            }
        }

        /// <summary>
        /// The getter returns the selector data's edition, or the constructor's cast value when
        /// there is none. The setter requires selector data to exist, then refreshes the selector
        /// and the edition totals.
        /// </summary>
        public LicenseServerClass SelectedEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.SelectedEdition;
                }

                return (LicenseServerClass)255;
            }

            set
            {
                m_editionSelectorDataList.SelectedEdition = value;
                OnEditionSelectorChanged_();
            }
        }

        /// <summary>
        /// Built in the constructor as a DelegateCommand whose availability test is
        /// CanApplyEditionChanges_.
        /// </summary>
        public ICommand ApplyEditionChangesCommand { get; set; }

        // The licence operations of the page's buttons.
        public ICommand AddLicensesCommand => new Command(OnAddLicenses_);
        /// <summary>
        /// Each of these getters builds a new Command around its handler on every read.
        /// </summary>
        public ICommand RemoveLicensesCommand => new Command(OnRemoveLicenses_);
        public ICommand RefreshLicensesCommand => new Command(OnRefreshLicenses_);
        public ICommand ReactivateLicensesCommand => new Command(OnReactivateLicenses_);
        public ICommand UpgradeLicensesCommand => new Command(OnUpgradeLicenses_);
        public ICommand CheckLicenseEligibilityCommand => new Command(OnCheckLicenseEligibility_);
        public ICommand RequestDemoLicenseCommand => new Command(OnRequestDemoLicense_);

        /// <summary>
        /// Called whenever selector data is created or reset, or its edition changes, so that
        /// selector visibility and all edition totals are re-read.
        /// </summary>
        private void OnEditionSelectorChanged_()
        {
            RaisePropertyChanged_(() => EditionTypes);
            RaisePropertyChanged_(() => SelectedEdition);
            RaisePropertyChanged_(() => ShowEditionSelector);
            RefreshLicensesBasedOnEdition_();
        }

        private void RefreshLicensesBasedOnEdition_()
        {
            RaisePropertyChanged_(() => CameraTotalForEdition);
            RaisePropertyChanged_(() => FipsCameraTotalForEdition);
            RaisePropertyChanged_(() => AnalyticsTotalForEdition);
            RaisePropertyChanged_(() => FailOverChannelTotalForEdition);
            RaisePropertyChanged_(() => POSTotalForEdition);
            RaisePropertyChanged_(() => LPRTotalForEdition);
            RaisePropertyChanged_(() => OpenALPRTotalForEdition);
            RaisePropertyChanged_(() => FaceMatchTotalForEdition);
            RaisePropertyChanged_(() => WeaponDetectionTotalForEdition);
        }

        /// <summary>
        /// Each total below reads the selector data for the selected edition and is 0 while no data
        /// exists, as happens when the cluster has no licences.
        /// </summary>
        public uint CameraTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.CameraTotalForEdition;
                }

                return 0;
            }
        }

        public uint FipsCameraTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.FipsCameraTotalForEdition;
                }

                return 0;
            }
        }

        public uint AnalyticsTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.AnalyticsTotalForEdition;
                }

                return 0;
            }
        }

        public uint FailOverChannelTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.FailOverChannelTotalForEdition;
                }

                return 0;
            }
        }

        public uint POSTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.POSTotalForEdition;
                }

                return 0;
            }
        }

        public uint LPRTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.LPRTotalForEdition;
                }

                return 0;
            }
        }

        public uint OpenALPRTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.OpenALPRTotalForEdition;
                }

                return 0;
            }
        }

        public uint FaceMatchTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.FaceMatchTotalForEdition;
                }

                return 0;
            }
        }

        public uint WeaponDetectionTotalForEdition
        {
            get
            {
                if (m_editionSelectorDataList != null)
                {
                    return m_editionSelectorDataList.WeaponDetectionTotalForEdition;
                }

                return 0;
            }
        }

        /// <summary>
        /// False without selector data; otherwise the selector data decides.
        /// </summary>
        public bool ShowEditionSelector
        {
            get
            {
                return m_editionSelectorDataList != null && m_editionSelectorDataList.ShowEditionSelector;
            }
        }

        /// <summary>
        /// Only the first selected row's IsInitialTrial is checked; an empty selection gives false.
        /// </summary>
        public bool AnyLicenseSelected
        {
            get { return SelectedLicenses.Count() > 0 && !SelectedLicenses.First().IsInitialTrial; }
        }

        /// <summary>
        /// True when any row has Expired validity; a null list counts as having none.
        /// </summary>
        public bool IsReactivationRequired
        {
            get { return m_licenses?.Any(l => l.ValidityFlag == LicenseValidityType.Expired) ?? false; }
        }

        /// <summary>
        /// Adding stays allowed while reactivation is pending only when
        /// m_bAllowEditingLicenseWhenInBadState is set.
        /// </summary>
        public bool AllowAddLicense
        {
            get { return !IsReactivationRequired || m_bAllowEditingLicenseWhenInBadState; }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a selection is always needed, and then either no
        /// reactivation or upgrade is pending or bad-state editing is allowed. Example: a selection
        /// with an upgrade pending and bad-state editing off gives false.
        /// </summary>
        public bool AllowRemoveLicense
        {
            get
            {
                return AnyLicenseSelected &&
                        (!IsReactivationRequired && !IsUpgradeRequired || m_bAllowEditingLicenseWhenInBadState);
            }
        }

        /// <summary>
        /// Needs at least one active row and no expired row.
        /// </summary>
        public bool AllowRefreshLicenses
        {
            get { return !IsReactivationRequired && m_licenses != null && m_licenses.Any(l => l.IsActive); }
        }

        /// <summary>
        /// False until the background retrieval sets m_upcomingVersionsPopulated, and false
        /// afterwards as well if no versions were found.
        /// </summary>
        public bool AllowCheckLicenseEligibility
        {
            get 
            {
                return m_upcomingVersionsPopulated && !IsReactivationRequired && m_upcomingVersions.Any();
            }
        }

        /// <summary>
        /// Reads m_siteLicensesInfo, so it needs OnLicenseChanged_ to have stored one; it also
        /// requires cluster major version 7 or above.
        /// </summary>
        public bool AllowSeeCheckLicenseEligibility
        {
            get
            {
                return GetClusterMajorVersion_() >= 7u && !m_siteLicensesInfo.Only5x6xLicenses;
            }
        }

        /// <summary>
        /// The private setter raises the notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public bool IsEligibleForDemo
        {
            get { return m_bIsEligibleForDemo; }
            private set
            {
                m_bIsEligibleForDemo = value;
                RaisePropertyChanged_(() => IsEligibleForDemo);
            }
        }

        /// <summary>
        /// Expired rows take precedence: if any row is Expired this is false even when Upgrade rows
        /// exist, so the page reports reactivation rather than upgrade.
        /// </summary>
        public bool IsUpgradeRequired
        {
            get { return m_licenses != null && !IsReactivationRequired && m_licenses.Any(l => l.ValidityFlag == LicenseValidityType.Upgrade); }
        }

        public bool ShowInactiveLicense
        {
            get { return (IsReactivationRequired || IsUpgradeRequired); }
        }

        public Command SortCommand
        {
            get { return m_sortCommand; }
        }

        /// <summary>
        /// A NaN width lets a WPF column size itself automatically; 0 collapses the column when
        /// m_sharedProperties marks it hidden.
        /// </summary>
        public double SkuColumnWidth { get { return m_sharedProperties.SkuColumnVisible ? double.NaN : 0; } }
        public double EditionColumnWidth { get { return m_sharedProperties.EditionColumnVisible ? double.NaN : 0; } }
        public double IntegrationSupportColumnWidth { get { return m_sharedProperties.IntegrationSupportColumnVisible ? double.NaN : 0; } }
        public double LicenseIdColumnWidth { get { return m_sharedProperties.LicenseIdColumnVisible ? double.NaN : 0; } }
        public double LprColumnWidth { get { return m_sharedProperties.LprColumnVisible ? double.NaN : 0; } }
        public double AnalyticsColumnWidth { get { return m_sharedProperties.AnalyticsColumnVisible ? double.NaN : 0; } }
        public double FipsCameraColumnWidth { get { return m_sharedProperties.FipsCameraColumnVisible ? double.NaN : 0; } }
        public double Lpr6ColumnWidth { get { return m_sharedProperties.Lpr6ColumnVisible ? double.NaN : 0; } }
        public double FaceColumnWidth { get { return m_sharedProperties.FaceColumnVisible ? double.NaN : 0; } }
        public double WeaponColumnWidth { get { return m_sharedProperties.WeaponColumnVisible ? double.NaN : 0; } }
        public double RenewalColumnWidth { get { return m_sharedProperties.RenewalColumnVisible ? double.NaN : 0; } }
    }
}
