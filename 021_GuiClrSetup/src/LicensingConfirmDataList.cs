/*
 * Backs the license confirmation step: it holds the licenses being confirmed and the editions the
 * cluster can be licensed as, and checks both before the step proceeds. On construction it builds
 * a map from each allowed server class to its maximum feature counts out of the supplied feature
 * blocks. It exposes the map's keys as the edition choices and loads the selected edition's counts
 * into per-feature totals. Setting Licenses recomputes shared column visibility flags, which the
 * width properties read, and the sort command replaces Licenses with a reordered sequence.
 * Validate checks the product keys and the chosen edition, showing a modal message when a check
 * fails.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Controls;
using LicensingCs;
using LicensingFeaturesBlock = LicensingCs.FeaturesBlock;
using Command = GuiClr.Command;

namespace GuiClr.Setup
{
    public class LicensingConfirmDataList : ProxyBase, IValidatable
    {
        //Instance Variables
        IEnumerable<LicensingViewerInfo> m_licenses;
        /// <summary>
        /// Bound through SortCommand; its execute delegate passes the command parameter to OnSort_.
        /// </summary>
        private Command m_sortCommand;
        private LicenseServerClass m_selectedEdition;
        /// <summary>
        /// Maps each server class to its maximum feature counts and is filled only by
        /// InitializeEditionSelector. Validate requires SelectedEdition to be one of its keys.
        /// </summary>
        private Dictionary<LicenseServerClass, LicenseFeatures> m_actualMaximumFeatureCountsEntries;
        /// <summary>
        /// Holds the counts that the TotalForEdition properties read. It is never null after
        /// RefreshLicensesBasedOnEdition_, which substitutes an empty LicenseFeatures when the
        /// edition has no entry.
        /// </summary>
        private LicenseFeatures m_selectedFeatureCounts;
        private ClusterGid m_clusterGid;
        /// <summary>
        /// Per-column visibility flags, recomputed whenever Licenses is set and read by the column
        /// width properties.
        /// </summary>
        private LicensingSharedProperties m_sharedProperties;

        #region Properties
        #region Public
        #region EditionTypes
        /// <summary>
        /// Null when the cluster uses legacy licensing, because InitializeEditionSelector returns
        /// before assigning it.
        /// </summary>
        public ObservableCollection<LicenseServerClass> EditionTypes { get; private set; }
        #endregion

        public bool ShowEditionSelector { get; set; }

        #region LicensingConfirmDataList ctor
        public LicensingConfirmDataList(IEnumerable<LicensingFeaturesBlock> applicableFeatureCounts, ClusterGid clusterGid)
        {
            // These fields are set before InitializeEditionSelector, so its early return for
            // legacy licensing still leaves an empty list, an empty map, empty counts and shared
            // properties behind.
            m_licenses = Enumerable.Empty<LicensingViewerInfo>();
            m_sortCommand = new Command(null, ((object obj) => OnSort_(obj)), null, null, null, null, null );
            m_clusterGid = clusterGid;
            m_actualMaximumFeatureCountsEntries = new Dictionary<LicenseServerClass, LicenseFeatures>();
            m_selectedFeatureCounts = new LicenseFeatures();
            m_sharedProperties = new LicensingSharedProperties();
            InitializeEditionSelector(applicableFeatureCounts);
        }
        #endregion

        #region FilePath
        public string FilePath { get; set; }
        #endregion        

        #region Licenses
        public IEnumerable<LicensingViewerInfo> Licenses
        {
            get { return m_licenses; }
            set
            {
                // Column visibility is recomputed after SetValue_, from the value just stored.
                SetValue_(ref m_licenses, value, () => Licenses);
                m_sharedProperties.UpdateColumnViewStates(Licenses);
            }
        }
        #endregion

        #region SortCommand
        public Command SortCommand { get { return m_sortCommand; } }
        #endregion

        #region SelectedEdition
        public LicenseServerClass SelectedEdition
        {
            get { return m_selectedEdition; }
            set
            {
                // The totals depend on the edition, so each change reloads the counts and raises
                // change notification for every total.
                SetValue_(ref m_selectedEdition, value, () => SelectedEdition);
                RefreshLicensesBasedOnEdition_();
            }
        }
        #endregion

        #region CameraTotalForEdition
        /// <summary>
        /// Get-only; RefreshLicensesBasedOnEdition_ raises change notification for each of these
        /// nine totals after loading new counts.
        /// </summary>
        public uint CameraTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumDeviceConnections;
            }
        }
        #endregion

        #region FipsCameraTotalForEdition
        public uint FipsCameraTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumFipsDeviceConnections;
            }
        }
        #endregion
        #region AnalyticsTotalForEdition

        public uint AnalyticsTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumAnalyticsChannels;
            }
        }
        #endregion

        #region FailOverChannelTotalForEdition

        public uint FailOverChannelTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumFailoverChannels;
            }
        }
        #endregion

        #region POSTotalForEdition
        public uint POSTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumTextTransactSources;
            }
        }
        #endregion

        #region LPRTotalForEdition
        public uint LPRTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumLprChannels;
            }
        }
        #endregion

        #region OpenALPRTotalForEdition
        public uint OpenALPRTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumOpenAlprChannels;
            }
        }
        #endregion

        #region FaceMatchTotalForEdition
        public uint FaceMatchTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumFaceMatchChannels;
            }
        }
        #endregion

        #region WeaponDetectionTotalForEdition
        public uint WeaponDetectionTotalForEdition
        {
            get
            {
                return m_selectedFeatureCounts.NumWeaponDetectionChannels;
            }
        }
        #endregion

        #region SkuColumnWidth
        /// <summary>
        /// A width of 0 hides the column, and double.NaN lets WPF size it automatically. The other
        /// width properties follow the same rule, each with its own flag.
        /// </summary>
        public double SkuColumnWidth
        {
            get
            {
                if (!m_sharedProperties.SkuColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region EditionColumnWidth

        public double EditionColumnWidth
        {
            get
            {
                if (!m_sharedProperties.EditionColumnVisible)
                    return 0;
                return double.NaN;
            }
        }

        #endregion

        #region IntegrationSupportColumnWidth

        public double IntegrationSupportColumnWidth
        {
            get
            {
                if (!m_sharedProperties.IntegrationSupportColumnVisible)
                    return 0;
                return double.NaN;
            }
        }

        #endregion

        #region LicenseIdColumnWidth
        public double LicenseIdColumnWidth
        {
            get
            {
                if (!m_sharedProperties.LicenseIdColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region LprColumnWidth
        public double LprColumnWidth
        {
            get
            {
                if (!m_sharedProperties.LprColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region Lpr6ColumnWidth
        public double Lpr6ColumnWidth
        {
            get
            {
                if (!m_sharedProperties.Lpr6ColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region AnalyticsColumnWidth
        public double AnalyticsColumnWidth
        {
            get
            {
                if (!m_sharedProperties.AnalyticsColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region FipsCameraColumnWidth
        public double FipsCameraColumnWidth
        {
            get
            {
                if (!m_sharedProperties.FipsCameraColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region WeaponColumnWidth
        public double WeaponColumnWidth
        {
            get
            {
                if (!m_sharedProperties.WeaponColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion

        #region RenewalColumnWidth
        public double RenewalColumnWidth
        {
            get
            {
                if (!m_sharedProperties.RenewalColumnVisible)
                    return 0;
                return double.NaN;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Nullable, so an unset value never equals QALD in Validate.
        /// </summary>
        public ValidationKeyTypes? ValidationKeyType { get; set; }
        #endregion

        #region Private

        private void InitializeEditionSelector(IEnumerable<LicensingFeaturesBlock> applicableFeatureCounts)
        {
            ShowEditionSelector = false;   
            // Legacy licensing leaves the selector hidden, EditionTypes null and the counts empty.
            if (LicensingManager.UseLegacyLicensing(m_clusterGid))
                return;

            if (applicableFeatureCounts == null)
                applicableFeatureCounts = new List<LicensingFeaturesBlock>();

            m_actualMaximumFeatureCountsEntries = new Dictionary<LicenseServerClass, LicenseFeatures>();

            // More than one server in the catalog for this cluster counts as a multi-server
            // system.
            bool isMultiServerSystem = GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid).Count() > 1;
            //only select license types supported by at least one server
            foreach (LicensingFeaturesBlock sgBlock in applicableFeatureCounts)
            {
                // Group license blocks never become editions. On a single server every other block
                // is kept, while on several servers only DefaultLicense blocks are. A later block
                // with the same server class overwrites the earlier block's features.
                if (sgBlock.ServerClass.Value == (uint)LicenseServerClass.GroupLicense)
                    continue;

                // Client ignores any site licenses in multi-server systems.
                // Site licenses are added to the server licensing blocks internally, not in the client/GUI thereby not producing any errors.
                // If a site license is added to a multi-server system, simply ignore server's that support site features when adding the group license
                if (!isMultiServerSystem || sgBlock.ServerClass.Value == (uint)LicenseServerClass.DefaultLicense)
                    m_actualMaximumFeatureCountsEntries[(LicenseServerClass)(int)sgBlock.ServerClass.Value] = sgBlock.Features;
            }

            // The editions are the map's keys, in the dictionary's enumeration order.
            EditionTypes = new ObservableCollection<LicenseServerClass>(m_actualMaximumFeatureCountsEntries.Select((item) => item.Key));

            //in multi-system environments, enterprise is chosen by default
            if (isMultiServerSystem)
            {
                // This goes through the setter, so the counts are loaded here already. On a single
                // server, SelectedEdition keeps the enum's default value, which finds counts only
                // if that value is also a key.
                SelectedEdition = LicenseServerClass.DefaultLicense;
            }

            // && binds tighter than ||, so the selector shows when there is at least one edition
            // or when the cluster has no factory server license. For example, zero editions
            // without a factory license still shows it.
            if (EditionTypes != null && EditionTypes.Count > 0 || !LicensingManager.HasFactoryServerLicense(m_clusterGid))
            {
                ShowEditionSelector = true;
            }

            // Loads the counts for whatever SelectedEdition holds now, which covers the
            // single-server path where the setter was not called.
            RefreshLicensesBasedOnEdition_();
        }
        private void RefreshLicensesBasedOnEdition_()
        {
            // When the edition is not found, TryGetValue writes null into the field, so the check
            // below restores an empty LicenseFeatures.
            m_actualMaximumFeatureCountsEntries.TryGetValue(SelectedEdition, out m_selectedFeatureCounts);
            if(m_selectedFeatureCounts == null)
                m_selectedFeatureCounts = new LicenseFeatures();
            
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
        /// Assigning through Licenses rather than the field runs change notification and the column
        /// visibility update. The sorted sequence is deferred and wraps the previous Licenses
        /// value, so repeated sorts stack ordering calls that all run when the list is enumerated.
        /// </summary>
        private void OnSort_(object obj)
        {
            LicenseViewerInfoSorter licenseViewerInfoSorter_ = new LicenseViewerInfoSorter(obj);
            Licenses = licenseViewerInfoSorter_.Sort(Licenses);
        }
        #endregion

        #region IValidatable
        /// <summary>
        /// Returning true lets the step proceed. Every check is skipped, and true is returned, when
        /// the edition selector is hidden or the ShowLicenseTypeInfoOnly config item is false.
        /// </summary>
        public bool Validate()
        {
            // Info purposes only == no validation
            if (!ShowEditionSelector || !GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowLicenseTypeInfoOnly))
            {
                return true;
            }

            // All is true on an empty sequence, so an empty list takes this path as well as a list
            // where every key is invalid. The dialog's result is returned, and the dialog offers
            // Cancel only when ShowLicensingCancelInSettings is on.
            if ((Licenses == null) || Licenses.All(productKey => productKey.IsInvalid))
            {
                return DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("SiteLicensingActivationWarningNoProductKey"), null,
                    GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowLicensingCancelInSettings)
                    ? (DialogManager.Buttons.OkCancel)
                    : (DialogManager.Buttons.Ok),
                    DialogManager.Icon.Warning);
            }

            // Reached only when some but not all keys are invalid; the Yes/No answer is returned.
            if (Licenses.Any(productKey => productKey.IsInvalid))
            {
                return DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("SiteLicensingActivationWarningSomeProductKeyInvalid"), null,
                    DialogManager.Buttons.YesNo,
                    DialogManager.Icon.Warning);
            }
            
            //allow cancelling while offline
            if (ValidationKeyType == ValidationKeyTypes.QALD)
                return true;
            // QALD validation returns before this point and skips both edition checks. With no
            // editions, the error text differs between multi-server and single-server clusters,
            // and the step is rejected either way.
            if (EditionTypes == null || EditionTypes.Count <= 0)
            {
                // Determine if system is multiserver
                if (GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid).Count() > 1)
                {
                    DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("SiteLicensingActivationErrorNoEnterpriseFeatureAvailable"), null,
                        DialogManager.Buttons.Default,
                        DialogManager.Icon.Error);
                }
                else
                {
                    DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("SiteLicensingActivationErrorNoFeatureAvailable"), null,
                        DialogManager.Buttons.Default,
                        DialogManager.Icon.Error);
                }
                return false;
            }

            // The chosen edition must be a key of the map, which rejects a SelectedEdition left at
            // a value that is not among the offered editions.
            if (m_actualMaximumFeatureCountsEntries == null || !m_actualMaximumFeatureCountsEntries.ContainsKey(SelectedEdition))
            {
                DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("SiteLicensingActivationErrorInvalidTargetEdition"), null,
                   DialogManager.Buttons.Default,
                   DialogManager.Icon.Error);
                return false;
            }

            return true;
        }
        #endregion
    }
}
