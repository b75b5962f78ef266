/*
 * Works out how a cluster's camera channel licenses carry over to a chosen upcoming server
 * version, for a view to bind to. Setting SelectedVersion asks the calculator proxy which channels
 * and special features that version grants to the target server class. All upgrade figures are
 * computed on read from three stored counts: eligible, in use and activated. That is why
 * UpdateUIFields_ raises change notifications for them by name after each recalculation.
 * UnsupportedServers is queried from the system catalog on every read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using EagleClr;
using GuiClr.App;
using GuiClr.Conv;

namespace GuiClr.Setup
{
    public class LicenseEligibilityViewModel : ProxyBase
    {
        public LicenseEligibilityViewModel(
            LicensingCs.LicenseFeatures counts,
            uint currentServerVersion,
            ClusterGid clusterGid,
            List<uint> upcomingVersions,
            LicenseServerClass targetServerClass,
            uint cameraChannelsUsed,
            ILicenseEligibilityAdapter adapter,
            ILicenseEligibilityCalculatorProxy proxy = null)
        {
            // Every field the calculation reads is set before SelectedVersion below, including the
            // server class, because that setter calls the proxy straight away.
            m_clusterGid = clusterGid;
            Versions = new ObservableCollection<uint>(upcomingVersions);
            m_currentServerVersion = currentServerVersion;
            m_inUseChannels = cameraChannelsUsed;
            m_targetServerClass = targetServerClass;
            // A supplied proxy takes precedence; the adapter is used only to build the default
            // one.
            m_proxy = proxy ?? new LicenseEligibilityCalculatorProxy(adapter);
            TotalActivatedChannels = counts.NumDeviceConnections;
            // Versions[0] needs at least one upcoming version. The setter recalculates only when
            // the value differs from the field, which starts at 0, so a first version of 0
            // triggers no calculation.
            SelectedVersion = Versions[0];
            // Notifies the derived figures even when the setter above skipped recalculation.
            UpdateUIFields_();
        }

        /// <summary>
        /// Holds only features whose granted count is non-zero. It is refilled in place on each
        /// recalculation, so bound views keep the same collection.
        /// </summary>
        public ObservableCollection<ILicenseEligibilityFeatureViewModel>
            SpecialFeaturesEligibleInNewVersion { get; set; } =
            new ObservableCollection<ILicenseEligibilityFeatureViewModel>();

        public event BoolHandler RequestClose;

        public ObservableCollection<string> UnsupportedServers
        {
            get
            {
                // A server is listed when its platform id is present and matches either of these
                // two patterns; only its name is returned.
                var r1 = new Regex("^VMA-RP.-\\d");
                var r2 = new Regex("^\\d.\\dC-H4A-\\d\\dG-");

                return new ObservableCollection<string>(GuiManager.Instance.SystemCatalog
                    .GetServers(m_clusterGid)
                    .Where(s => s.PlatformId != null && (r1.IsMatch(s.PlatformId) || r2.IsMatch(s.PlatformId)))
                    .Select(s => s.Name));
            }
        }

        public bool HaveUnsupportedServers => UnsupportedServers.Any();

        public uint ChannelsEligibleinNewVersion
        {
            get => m_channelsEligibleinNewVersion;
            set => SetValue_(ref m_channelsEligibleinNewVersion, value, () => ChannelsEligibleinNewVersion);
        }

        public uint InUseChannels
        {
            get => m_inUseChannels;
            set => SetValue_(ref m_inUseChannels, value, () => InUseChannels);
        }

        public uint TotalActivatedChannels
        {
            get => m_totalActivatedChannels;
            set => SetValue_(ref m_totalActivatedChannels, value, () => TotalActivatedChannels);
        }

        /// <summary>
        /// Example: 10 eligible, 16 in use and 20 activated give 10 in-use channels eligible and 6
        /// in-use upgrades needed. The Min keeps the unsigned subtraction below from wrapping.
        /// </summary>
        public uint InUseChannelsEligibleForUpgrade => Math.Min(ChannelsEligibleinNewVersion, InUseChannels);

        public uint InUseChannelsSmartUpgradesNeeded => InUseChannels - InUseChannelsEligibleForUpgrade;

        /// <summary>
        /// Clamped to 0 when more channels are in use than activated, since the uint subtraction
        /// would otherwise wrap.
        /// </summary>
        public uint UnusedChannels => InUseChannels > TotalActivatedChannels ? 0 : TotalActivatedChannels - InUseChannels;

        /// <summary>
        /// Unused channels are covered only by eligibility left over after all in-use channels.
        /// With 20 eligible, 16 in use and 24 activated, 8 are unused and 4 of them are eligible;
        /// with 10 eligible and 16 in use, none are.
        /// </summary>
        public uint UnusedChannelsEligibleForUpgrade =>
            InUseChannels > ChannelsEligibleinNewVersion
                ? 0
                : Math.Min(ChannelsEligibleinNewVersion - InUseChannels, UnusedChannels);

        /// <summary>
        /// Cannot wrap, because the Min above caps the eligible count at UnusedChannels.
        /// </summary>
        public uint UnusedChannelsSmartUpgradesNeeded => UnusedChannels - UnusedChannelsEligibleForUpgrade;

        public uint TotalActivatedChannelsEligibleForUpgrade =>
            InUseChannelsEligibleForUpgrade + UnusedChannelsEligibleForUpgrade;

        public uint TotalActivatedChannelsSmartUpgradesNeeded =>
            InUseChannelsSmartUpgradesNeeded + UnusedChannelsSmartUpgradesNeeded;

        public bool EligibleToUpgrade => InUseChannelsSmartUpgradesNeeded == 0;
        public bool UnusedChannelsEligibleToUpgrade => UnusedChannelsSmartUpgradesNeeded == 0;
        public bool HaveEligibleSpecialFeatures => SpecialFeaturesEligibleInNewVersion.Any();

        public string TargetServerClass
        {
            get
            {
                var formatKey = "LicenseServerClass";
                var className =
                    SingletonConverter<Enum2StringConverter>.Instance?.Convert(m_targetServerClass, null, formatKey, null)
                        ?.ToString();
                return Localization.GetString("LicenseEligibilityServerClass") % className;
            }
        }

        public uint SelectedVersion
        {
            get => m_selectedVersion;
            set
            {
                if (m_selectedVersion != value)
                {
                    SetValue_(ref m_selectedVersion, value, () => SelectedVersion);
                    OnSelectedVersionChanged_();
                }
            }
        }

        public ObservableCollection<uint> Versions { get; set; }

        public string CurrentVersionString => Localization.GetString("LicenseEligibilityCurrentVersion") %
                                              m_currentServerVersion.ToString();

        public string CameraChannelsUpgradeString
        {
            get
            {
                string line1 = null;
                // The in-use sentence always appears. The unused-channel sentence is appended only
                // when some unused channels still need upgrades.
                if (EligibleToUpgrade)
                {
                    line1 = Localization.GetString("LicenseEligibilityEligibleToUpgrade");
                }
                else
                {
                    // The singular key is chosen only for a count of exactly 1; 0 cannot reach
                    // here because EligibleToUpgrade would be true.
                    var keyString = InUseChannelsSmartUpgradesNeeded == 1
                        ? "LicenseEligibilityInUseChannelsSmartUpgrades"
                        : "LicenseEligibilityInUseChannelsSmartUpgradesPlural";
                    line1 = Localization.GetString(keyString) % InUseChannelsSmartUpgradesNeeded.ToString();
                }

                if (!UnusedChannelsEligibleToUpgrade)
                {
                    var keyString = UnusedChannelsSmartUpgradesNeeded == 1
                        ? "LicenseEligibilityUnusedChannelsSmartUpgrades"
                        : "LicenseEligibilityUnusedChannelsSmartUpgradesPlural";
                    line1 += Localization.GetString(keyString) % UnusedChannelsSmartUpgradesNeeded.ToString();
                }

                return line1;
            }
        }

        private void OnSelectedVersionChanged_()
        {
            // A null result leaves every previous figure and feature in place and raises no
            // notifications.
            var props = m_proxy.CalculateFeatureCounts(SelectedVersion, m_targetServerClass);
            if (props != null)
            {
                // This setter raises its own notification; the figures derived from it are
                // notified by UpdateUIFields_ below.
                ChannelsEligibleinNewVersion = props.CameraChannels;
                SpecialFeaturesEligibleInNewVersion.Clear();
                // Features granting zero units are skipped, so HaveEligibleSpecialFeatures
                // reflects only real grants.
                foreach (var specialFeature in props.SpecialFeatures.Where(e => e.Value != 0))
                    SpecialFeaturesEligibleInNewVersion.Add(
                        new LicenseEligibilityFeatureViewModel(specialFeature.Value, specialFeature.Key));
                UpdateUIFields_();
            }
        }

        /// <summary>
        /// The derived properties have no setters and raise nothing themselves, so any new computed
        /// property must be added to this list or bound views will show stale values.
        /// </summary>
        private void UpdateUIFields_()
        {
            RaisePropertyChanged_(nameof(InUseChannelsEligibleForUpgrade));
            RaisePropertyChanged_(nameof(InUseChannelsSmartUpgradesNeeded));
            RaisePropertyChanged_(nameof(UnusedChannels));
            RaisePropertyChanged_(nameof(UnusedChannelsEligibleForUpgrade));
            RaisePropertyChanged_(nameof(UnusedChannelsSmartUpgradesNeeded));
            RaisePropertyChanged_(nameof(TotalActivatedChannelsEligibleForUpgrade));
            RaisePropertyChanged_(nameof(TotalActivatedChannelsSmartUpgradesNeeded));
            RaisePropertyChanged_(nameof(EligibleToUpgrade));
            RaisePropertyChanged_(nameof(UnusedChannelsEligibleToUpgrade));
            RaisePropertyChanged_(nameof(HaveEligibleSpecialFeatures));
            RaisePropertyChanged_(nameof(CameraChannelsUpgradeString));
            RaisePropertyChanged_(nameof(CurrentVersionString));
            RaisePropertyChanged_(nameof(TargetServerClass));
            RaisePropertyChanged_(nameof(UnsupportedServers));
            RaisePropertyChanged_(nameof(HaveUnsupportedServers));
        }

        #region Members

        private ClusterGid m_clusterGid;
        private uint m_selectedVersion;
        private LicenseServerClass m_targetServerClass;

        private uint m_currentServerVersion;
        private ILicenseEligibilityCalculatorProxy m_proxy;
        private uint m_channelsEligibleinNewVersion;
        private uint m_inUseChannels;
        private uint m_totalActivatedChannels;

        #endregion
    }
}
