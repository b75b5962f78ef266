/*
 * Tracks analytic detection load per device and for the whole server by watching load values in
 * the directory, both in the per-codec layout under /Load/Detection and in the legacy
 * AnalyticsLoad layout. A schema entry sets how many per-device load entries to expect; once the
 * map of those entries is full, each entity's base load is looked up from its codec, resolution
 * and framerate. The server total feeds the total load, and the restricted load is what the server
 * total leaves after the client's own selected loads, adjusted for locally changed selections.
 * Changes to an entity's stream properties trigger a fresh lookup for that entity.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GuiClr.Directory;
using GuiClr.App;
using System.Linq;
using GuiClr.Iotas;
using System;
namespace GuiClr.Setup
{
    public class AnalyticsDetectionLoadReader : LoadReaderBase
    {
        private static readonly string k_analyticsDirectoryPath = "/Setup/Analytics";
        private static readonly string k_detectionLoadDirectoryPath = "/Load/Detection";
        private static readonly string k_serverLoadDirectoryPath = "/Server";
        private static readonly string k_deviceLoadDirectoryPath = "/Device";
        private static readonly string k_deviceSchemaDirectoryPath = "/Schema";

        // Legacy path format: /Setup/Analytics[/deviceId]/AnalyticsLoad
        private static readonly string k_legacyLoadDirectoryPath = "/AnalyticsLoad";

        /// <summary>
        /// Server total load, already divided by 100.
        /// </summary>
        private float m_totalLoadFromServer;
        /// <summary>
        /// Expected entry count, codecs times resolution ranges times framerate ranges from the
        /// schema; zero until a schema arrives.
        /// </summary>
        private int m_maxDeviceLoadMapEntries;
        private DetectionLoadDeviceSchema m_deviceSchema;
        /// <summary>
        /// Raw per-device loads keyed by full directory path; a repeated path overwrites, so the
        /// count grows only with distinct paths.
        /// </summary>
        private Dictionary<string, float> m_deviceLoadDirectoryMap = new Dictionary<string, float>();

        public AnalyticsDetectionLoadReader(IDirectoryView directoryView = null)
            : base(directoryView)
        {
            // New directory paths
            m_directoryLocations.Add(k_analyticsDirectoryPath + k_detectionLoadDirectoryPath + k_serverLoadDirectoryPath);
            m_directoryLocations.Add(k_analyticsDirectoryPath + k_detectionLoadDirectoryPath + k_deviceLoadDirectoryPath + k_deviceSchemaDirectoryPath);
            // The three wildcard levels match the codec, resolution-range and framerate-range ids
            // that UpdateEntityLoad_ puts into its lookup keys.
            m_directoryLocations.Add(k_analyticsDirectoryPath + k_detectionLoadDirectoryPath + k_deviceLoadDirectoryPath + "/*/*/*");

            // Legacy directory paths
            m_directoryLocations.Add(k_analyticsDirectoryPath + k_legacyLoadDirectoryPath);
            // Matches the legacy per-device form /Setup/Analytics/<deviceId>/AnalyticsLoad.
            m_directoryLocations.Add(k_analyticsDirectoryPath + "/*" + k_legacyLoadDirectoryPath);

            AllowOverCapacity = false;
        }

        /// <summary>
        /// True when no selected entity still has an appearance-search load of zero, and also when
        /// nothing is selected.
        /// </summary>
        private bool AllDeviceLoadsLoaded => AnalyticEntities.AllValues
                                                             .Where(e => e.IsAppearanceSearchSelected && e.AppearanceSearchLoad == 0)
                                                             .Any() == false;

        /// <summary>
        /// Sorts devices alphabetically
        /// </summary>
        protected override void SetCollectionComparison()
        {
            // Ordinal comparison is case-sensitive, so "Zeta" sorts before "alpha".
            AnalyticEntities.Comparison = (AnalyticEntityItem lhs, AnalyticEntityItem rhs) => { return string.CompareOrdinal(lhs.DeviceName, rhs.DeviceName); };
        }

        /// <summary>
        /// Filters devices with load, visible and currently connected
        /// </summary>
        protected override void SetCollectionFilter()
        {
            // Connected devices show only when visible and with a positive base load; disconnected
            // devices show only while still selected.
            AnalyticEntities.Filter = (x) => { return ((x.BaseLoad > 0.0f) && x.IsVisible && x.IsDeviceConnected) || (!x.IsDeviceConnected && x.IsAppearanceSearchSelected); };
        }

        protected override void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            if (path.Contains(k_detectionLoadDirectoryPath))
            {
                if (path.Contains(k_deviceSchemaDirectoryPath) && value is IotaExtended)
                {
                    var stream = (value as IotaExtended).Value;
                    m_deviceSchema = Serializer.Deserialize<DetectionLoadDeviceSchema>(stream);

                    // For example 2 codecs, 3 resolution ranges and 4 framerate ranges give 24
                    // expected entries; entity loads are recalculated now and again when the map
                    // reaches that count.
                    m_maxDeviceLoadMapEntries = m_deviceSchema.SupportedCodecs.Count * m_deviceSchema.ResolutionRanges.Count * m_deviceSchema.FramerateRanges.Count;

                    RecalculateEntityLoads_();
                }
                else if (path.Contains(k_serverLoadDirectoryPath) && value is IotaFloat)
                {
                    // A raw value of 150 becomes 1.5.
                    m_totalLoadFromServer = (float)(value as IotaFloat).Value / 100;

                    RecalculateTotalLoads_();
                }
                else if (path.Contains(k_deviceLoadDirectoryPath) && value is IotaFloat)
                {
                    m_deviceLoadDirectoryMap[path] = (float)(value as IotaFloat).Value;

                    // Loads are recalculated only when the map size equals the expected count, not
                    // on partial data.
                    if (m_maxDeviceLoadMapEntries == m_deviceLoadDirectoryMap.Count)
                    {
                        RecalculateEntityLoads_();
                    }
                }
            }
            else if (path.Contains(k_analyticsDirectoryPath + k_legacyLoadDirectoryPath) && value is IotaFloat)
            {
                // Legacy directory path 
                m_totalLoadFromServer = (float)(value as IotaFloat).Value / 100;

                RecalculateTotalLoads_();
            }
            else /* Legacy directory path - with device id */
            {
                // For /Setup/Analytics/abc/AnalyticsLoad the parts are "", Setup, Analytics, abc
                // and AnalyticsLoad, so index 3 is the device id; shorter paths are ignored.
                var parts = path.Split('/');

                if (parts.Length < 4)
                {
                    return;
                }

                string deviceId = parts[3];

                AnalyticEntityItem item = AnalyticEntities.AllValues.FirstOrDefault(e => e.DeviceGid.DeviceIdString == deviceId);

                if (item != null)
                {
                    // Legacy device loads are scaled by 1/100 like the server total, then capacity
                    // restrictions are reapplied.
                    item.BaseLoad = (float)(value as IotaFloat).Value / 100;

                    RestrictAnalyticsBasedOnCapacity_();
                }
            }
        }

        /// <summary>
        /// The total system load is the sum of all selected appearance search loads and restricted analytic loads
        /// </summary>
        /// <returns></returns>
        protected override float CalculateTotalLoad_()
        {
            return GetTotalLoadOfSelectedEntities_() + TotalRestrictedLoad;
        }

        /// <summary>
        /// The restricted analytic load is calculated from the load that cannot be used by deselected analytics
        /// </summary>
        /// <returns></returns>
        protected override float CalculateRestrictedLoad_()
        {
            // No calculations can be performed until device loads have been all loaded
            if (!AllDeviceLoadsLoaded)
            {
                // Keeps the previous value until every selected entity has a nonzero load.
                return TotalRestrictedLoad;
            }

            // Difference between server-calculated and client-calculated load is the restricted load
            float load = m_totalLoadFromServer + CalculateServerAndUserInputLoadDifference_() - GetTotalLoadOfSelectedEntities_();

            // Discard invalid restricted load (less than 0)
            if (load < 0)
            {
                return TotalRestrictedLoad;
            }

            // Example: server total 1.0, one newly selected entity of 0.2 and selected loads of
            // 0.9 give 1.0 + 0.2 - 0.9 = 0.3 restricted.
            return load;
        }

        protected override void UpdateEntityLoad_(AnalyticEntityItem entity)
        {
            // No lookup happens for a null entity or before the schema arrives.
            if (entity == null || m_deviceSchema == null)
            {
                return;
            }

            string directoryKey = "";

            // With tiling inactive the primary stream's codec and resolution build the key,
            // otherwise the secondary's; both use the larger of the primary live and configured
            // framerates. A key is built only when codec, resolution and a framerate are known;
            // otherwise it stays empty and nothing is looked up.
            if (!entity.IsDeviceTilingActive)
            {
                if (entity.DevicePrimaryCodec != MediaCoding.Unknown && entity.DevicePrimaryResolution != 0 && (entity.DevicePrimaryFramerate != 0 || entity.DevicePrimaryCfgFramerate != 0))
                {
                    directoryKey = k_analyticsDirectoryPath + k_detectionLoadDirectoryPath + k_deviceLoadDirectoryPath
                           + "/" + AnalyticsTypes.GetSupportedCodecId(m_deviceSchema, entity.DevicePrimaryCodec)
                           + "/" + AnalyticsTypes.GetResolutionRangeId(m_deviceSchema, entity.DevicePrimaryResolution)
                           + "/" + AnalyticsTypes.GetFramerateRangeId(m_deviceSchema, Math.Max(entity.DevicePrimaryFramerate, entity.DevicePrimaryCfgFramerate));
                }
            }
            else
            {
                if (entity.DeviceSecondaryCodec != MediaCoding.Unknown && entity.DeviceSecondaryResolution != 0 && (entity.DevicePrimaryFramerate != 0 || entity.DevicePrimaryCfgFramerate != 0))
                {
                    directoryKey = k_analyticsDirectoryPath + k_detectionLoadDirectoryPath + k_deviceLoadDirectoryPath
                           + "/" + AnalyticsTypes.GetSupportedCodecId(m_deviceSchema, entity.DeviceSecondaryCodec)
                           + "/" + AnalyticsTypes.GetResolutionRangeId(m_deviceSchema, entity.DeviceSecondaryResolution)
                           + "/" + AnalyticsTypes.GetFramerateRangeId(m_deviceSchema, Math.Max(entity.DevicePrimaryFramerate, entity.DevicePrimaryCfgFramerate));
                }
            }

            if (!string.IsNullOrEmpty(directoryKey) && m_deviceLoadDirectoryMap.TryGetValue(directoryKey, out float load))
            {
                // The stored value is divided by 100 and rounded to four places, so 12.345678
                // becomes 0.1235.
                entity.BaseLoad = (float)Math.Round(load / 100, 4);

                RestrictAnalyticsBasedOnCapacity_();

                RaisePropertyChanged_(() => IsAppearanceSearchAllSelected);
            }
        }

        protected override void OnItemPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            // Only properties that feed the lookup key trigger a new lookup.
            if (e.PropertyName == "DevicePrimaryCodec" || e.PropertyName == "DevicePrimaryFramerate" || e.PropertyName == "DevicePrimaryCfgFramerate" || e.PropertyName == "DevicePrimaryResolution" ||
                e.PropertyName == "DeviceSecondaryCodec" || e.PropertyName == "DeviceSecondaryResolution")
            {
                if (sender is AnalyticEntityItem entity)
                {
                    UpdateEntityLoad_(entity);
                }
            }
        }

        /// <summary>
        /// Compares each entity's current selection with its cached one: a newly selected entity
        /// adds its appearance-search load and a deselected one subtracts it, so the server total
        /// is adjusted by local selection changes.
        /// </summary>
        private float CalculateServerAndUserInputLoadDifference_()
        {
            float difference = 0;

            foreach (var item in AnalyticEntities.AllValues)
            {
                if (item.IsAppearanceSearchSelected && !item.IsAppearanceSearchSelectedCache)
                {
                    difference += item.AppearanceSearchLoad;
                }
                if (!item.IsAppearanceSearchSelected && item.IsAppearanceSearchSelectedCache)
                {
                    difference -= item.AppearanceSearchLoad;
                }
            }

            return difference;
        }

    }
}
