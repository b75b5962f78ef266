/*
 * Tracks one camera's analytic choices in a setup list: stream details, server, link, and whether
 * appearance search and face matching are selected. Appearance search costs BaseLoad and face
 * matching half of it; UpdateTotalLoad_ sums the selected ones into TotalDeviceLoad whenever
 * BaseLoad or a selection changes. Callers feed capacity and licence limits in through the two
 * Restrict methods, which together with the device's face matching capability decide the
 * Selectable flags. Selecting face matching also selects appearance search, and the first value
 * each selection receives is cached until RefreshSelectedCache replaces it.
 */
using System.Linq.Expressions;
using GuiClr.App;

namespace GuiClr.Setup
{
    public class AnalyticEntityItem : ProxyBase
    {
        #region DataMembers

        private string m_deviceName;

        private bool m_bIsDeviceConnected;

        private MediaCoding m_devicePrimaryCodec;
        private uint m_devicePrimaryResolution;
        private uint m_devicePrimaryFramerate;
        private uint m_devicePrimaryCfgFramerate;

        private bool m_bIsDeviceTilingActive;
        private MediaCoding m_deviceSecondaryCodec;
        private uint m_deviceSecondaryResolution;
        private uint m_deviceSecondaryFramerate;
        private uint m_deviceSecondaryCfgFramerate;

        private ServerGid m_serverGid;
        private bool m_bIsServerConnected;

        private LinkGid m_linkGid;

        /// <summary>
        /// Face matching costs half the camera's base load, so BaseLoad 4 gives FaceMatchLoad 2.
        /// </summary>
        private const float k_faceMatchLoadCoeff = 0.5f;

        private float m_baseLoad;
        private float m_totalLoad;

        /// <summary>
        /// The Cached flags record that a selection's first assignment has been copied into its
        /// SelectedCache property; nothing in this class clears them again.
        /// </summary>
        private bool m_isAppearanceSearchSelected;
        private bool m_isAppearanceSearchCached;

        private bool m_isFaceMatchSelected;
        private bool m_isFaceMatchCached;

        /// <summary>
        /// Both start true, so both features stay selectable until RestrictAnalyticsBasedOnCapacity
        /// computes otherwise.
        /// </summary>
        private bool m_canSupportAppearanceSearchLoad = true;
        private bool m_canSupportFaceMatchLoad = true;

        private bool m_bIsVisible = true;

        #endregion DataMembers

        #region Constructor

        /// <summary>
        /// When hasFaceMatchCaps is null the face matching capability is read from the device
        /// through DeviceOps; passing a value skips that lookup.
        /// </summary>
        public AnalyticEntityItem(DeviceGid deviceGid, bool? hasFaceMatchCaps = null)
        {
            DeviceGid = deviceGid;
            IsFaceMatchAllowed = hasFaceMatchCaps ??
                                 DeviceOps.HasAnalyticsCap(DeviceGid, SetupAnalyticCaps.FaceMatching);
        }

        #endregion Constructor

        #region Public properties

        public DeviceGid DeviceGid { get; }

        #region Device

        public string DeviceName
        {
            get => m_deviceName;
            set => SetValue_(ref m_deviceName, value, () => DeviceName);
        }

        public bool IsDeviceConnected
        {
            get => m_bIsDeviceConnected;
            set => SetValue_(ref m_bIsDeviceConnected, value, () => IsDeviceConnected);
        }

        public MediaCoding DevicePrimaryCodec
        {
            get => m_devicePrimaryCodec;
            set => SetValue_(ref m_devicePrimaryCodec, value, () => DevicePrimaryCodec);
        }

        public MediaCoding DeviceSecondaryCodec
        {
            get => m_deviceSecondaryCodec;
            set => SetValue_(ref m_deviceSecondaryCodec, value, () => DeviceSecondaryCodec);
        }

        public uint DevicePrimaryResolution
        {
            get => m_devicePrimaryResolution;
            set => SetValue_(ref m_devicePrimaryResolution, value, () => DevicePrimaryResolution);
        }

        public uint DeviceSecondaryResolution
        {
            get => m_deviceSecondaryResolution;
            set => SetValue_(ref m_deviceSecondaryResolution, value, () => DeviceSecondaryResolution);
        }

        public uint DevicePrimaryFramerate
        {
            get => m_devicePrimaryFramerate;
            set => SetValue_(ref m_devicePrimaryFramerate, value, () => DevicePrimaryFramerate);
        }

        public uint DeviceSecondaryFramerate
        {
            get => m_deviceSecondaryFramerate;
            set => SetValue_(ref m_deviceSecondaryFramerate, value, () => DeviceSecondaryFramerate);
        }

        public uint DevicePrimaryCfgFramerate
        {
            get => m_devicePrimaryCfgFramerate;
            set => SetValue_(ref m_devicePrimaryCfgFramerate, value, () => DevicePrimaryCfgFramerate);
        }

        public uint DeviceSecondaryCfgFramerate
        {
            get => m_deviceSecondaryCfgFramerate;
            set => SetValue_(ref m_deviceSecondaryCfgFramerate, value, () => DeviceSecondaryCfgFramerate);
        }

        public bool IsDeviceTilingActive
        {
            get => m_bIsDeviceTilingActive;
            set => SetValue_(ref m_bIsDeviceTilingActive, value, () => IsDeviceTilingActive);
        }

        #endregion Device

        #region Server

        public ServerGid ServerGid
        {
            get => m_serverGid;
            set => SetValue_(ref m_serverGid, value, () => ServerGid);
        }

        public bool IsServerConnected
        {
            get => m_bIsServerConnected;
            set => SetValue_(ref m_bIsServerConnected, value, () => IsServerConnected);
        }

        #endregion Server

        public LinkGid LinkGid
        {
            get => m_linkGid;
            set => SetValue_(ref m_linkGid, value, () => LinkGid);
        }

        public float BaseLoad
        {
            get => m_baseLoad;
            set
            {
                // Both per-feature loads derive from BaseLoad, so the total is recomputed after
                // every change here.
                SetValue_(ref m_baseLoad, value, () => BaseLoad);
                UpdateTotalLoad_();
            }
        }

        public float AppearanceSearchLoad => BaseLoad;

        public float FaceMatchLoad => BaseLoad * k_faceMatchLoadCoeff;

        public float TotalDeviceLoad
        {
            get => m_totalLoad;
            set => SetValue_(ref m_totalLoad, value, () => TotalDeviceLoad);
        }

        /// <summary>
        /// Starts true and changes only through RestrictAnalyticsBasedOnLicenses, which also raises
        /// the change notifications for it.
        /// </summary>
        public bool AreFaceMatchLicensesAvailable { get; private set; } = true;

        public bool IsAppearanceSearchSelected
        {
            get => m_isAppearanceSearchSelected;
            set
            {
                SetValue_(ref m_isAppearanceSearchSelected, value, () => IsAppearanceSearchSelected);

                // Only the first assignment is captured; later changes leave
                // IsAppearanceSearchSelectedCache alone until RefreshSelectedCache runs.
                if (!m_isAppearanceSearchCached)
                {
                    IsAppearanceSearchSelectedCache = m_isAppearanceSearchSelected;
                    m_isAppearanceSearchCached = true;
                }

                UpdateTotalLoad_();
                // IsAppearanceSearchSelectable reads the selected field, so it is re-announced
                // whenever the selection changes.
                RaisePropertyChanged_(() => IsAppearanceSearchSelectable);
            }
        }

        public bool IsFaceMatchSelected
        {
            get => m_isFaceMatchSelected;
            set
            {
                SetValue_(ref m_isFaceMatchSelected, value, () => IsFaceMatchSelected);

                if (!m_isFaceMatchCached)
                {
                    IsFaceMatchSelectedCache = m_isFaceMatchSelected;
                    m_isFaceMatchCached = true;
                }

                // Face matching needs appearance search, so selecting it switches appearance
                // search on through that setter; deselecting face matching leaves appearance
                // search as it is.
                if (!IsAppearanceSearchSelected && value)
                    IsAppearanceSearchSelected = true;

                UpdateTotalLoad_();
                RaisePropertyChanged_(() => IsFaceMatchSelectable);
            }
        }

        /// <summary>
        /// A selected feature stays selectable even when capacity is exceeded, so it can still be
        /// unticked.
        /// </summary>
        public bool IsAppearanceSearchSelectable => m_isAppearanceSearchSelected || m_canSupportAppearanceSearchLoad;

        /// <summary>
        /// Unselected face matching becomes selectable only when capacity, the device's capability
        /// and licences all allow it.
        /// </summary>
        public bool IsFaceMatchSelectable => m_isFaceMatchSelected || (m_canSupportFaceMatchLoad && IsFaceMatchAllowed && AreFaceMatchLicensesAvailable);

        public bool IsFaceMatchAllowed { get; private set; }

        public bool IsVisible
        {
            get => m_bIsVisible;
            set => SetValue_(ref m_bIsVisible, value, () => IsVisible);
        }

        /// <summary>
        /// These hold each selection as of its first assignment or the last RefreshSelectedCache
        /// call.
        /// </summary>
        public bool IsAppearanceSearchSelectedCache { get; private set; }
        public bool IsFaceMatchSelectedCache { get; private set; }

        public bool IsFaceMatchCached => m_isFaceMatchCached;

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Copies the current selections into both caches unconditionally; the Cached flags are
        /// left as they are.
        /// </summary>
        public void RefreshSelectedCache()
        {
            IsAppearanceSearchSelectedCache = m_isAppearanceSearchSelected;
            IsFaceMatchSelectedCache = m_isFaceMatchSelected;
        }

        /// <summary>
        /// currentLoad should not include this camera's own share; with currentLoad 8, maxLoad 10
        /// and BaseLoad 4, appearance search (12) and face matching (14, as it brings appearance
        /// search with it) are both blocked; the check is inclusive. The caller passes the total of
        /// all selections, so a selected appearance search is not added again for face matching.
        /// </summary>
        public void RestrictAnalyticsBasedOnCapacity(float currentLoad, float maxLoad)
        {
            // These flags take effect only through IsAppearanceSearchSelectable and
            // IsFaceMatchSelectable, hence the two notifications after them.
            m_canSupportAppearanceSearchLoad = currentLoad + AppearanceSearchLoad <= maxLoad;
            m_canSupportFaceMatchLoad = currentLoad + (m_isAppearanceSearchSelected ? 0 : AppearanceSearchLoad) + FaceMatchLoad <= maxLoad;
            RaisePropertyChanged_(() => IsAppearanceSearchSelectable);
            RaisePropertyChanged_(() => IsFaceMatchSelectable);
        }

        /// <summary>
        /// Applies the licence limit to face matching only; appearance search selectability is
        /// unaffected.
        /// </summary>
        public void RestrictAnalyticsBasedOnLicenses(bool areFaceMatchLicensesAvailable)
        {
            AreFaceMatchLicensesAvailable = areFaceMatchLicensesAvailable;
            RaisePropertyChanged_(() => IsFaceMatchSelectable);
            RaisePropertyChanged_(() => AreFaceMatchLicensesAvailable);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Sums the loads of the selected features, so BaseLoad 4 with both selected gives 4 + 2 =
        /// 6, and with neither selected gives 0.
        /// </summary>
        private void UpdateTotalLoad_()
        {
            var totalLoad = 0f;
            if (IsAppearanceSearchSelected)
                totalLoad += AppearanceSearchLoad;
            if (IsFaceMatchSelected)
                totalLoad += FaceMatchLoad;

            TotalDeviceLoad = totalLoad;
        }

        #endregion Private methods
    }
}
