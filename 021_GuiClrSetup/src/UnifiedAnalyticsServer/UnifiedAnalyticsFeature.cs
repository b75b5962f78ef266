/*
 * Describes one Unified Analytics feature: its directory path and service name, its availability,
 * slot count and allocation method, its type, whether over-capacity is allowed, its overall
 * resource figures and its entities grouped by device. The constructor checks the required
 * references and copies both dictionaries before storing the scalar settings, which stay publicly
 * settable afterwards.
 */
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Collections.Generic;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// Class stores the properties of the UnifiedAnalytics feature
    /// </summary>
    public class UnifiedAnalyticsFeature : IUnifiedAnalyticsFeature
    {
        private const string k_featureTabName = "FeatureTabName";

        public Dictionary<ResourceType, float> Resources { get; set; } = new Dictionary<ResourceType, float>();
        /// <summary>
        /// Groups entities by device id, so one device can hold several entities, for example one
        /// per stream ordinal.
        /// </summary>
        public Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> Entities { get; set; } = new Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedAnalyticsFeature"/> class
        /// </summary>
        public UnifiedAnalyticsFeature(
            string featureDirectoryPathName,
            string serviceName,
            bool isAvailable,
            int availableSlots,
            SlotAllocationMethod slotAllocationMethod,
            FeatureType featureType,
            bool isOverCapacityAllowed,
            Dictionary<ResourceType, float> resources,
            Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> entities
            )
        {
            // Empty path or service names are rejected along with null maps. An empty entities map
            // and zero or negative slot counts are accepted.
            if (string.IsNullOrEmpty(featureDirectoryPathName) || string.IsNullOrEmpty(serviceName) || resources == null || entities == null)
            {
                throw new ArgumentException("Invalid arguments provided for Unified Analytics Feature creation.");
            }

            FeatureDirectoryPathName = featureDirectoryPathName;
            ServiceName = serviceName;
            IsAvailable = isAvailable;
            AvailableSlots = availableSlots;
            SlotAllocationMethod = slotAllocationMethod;
            FeatureType = featureType;
            IsOverCapacityAllowed = isOverCapacityAllowed;
            // Both copies are shallow: the dictionaries are new, but the entity lists in Entities
            // are the same list objects the caller passed, so adding to or removing from one of
            // them is visible on both sides.
            Resources = new Dictionary<ResourceType, float>(resources);
            Entities = new Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>>(entities);
        }

        #region Properties
        public string FeatureDirectoryPathName { get; set; }
        public string ServiceName { get; set; }
        public bool IsAvailable { get; set; }
        /// <summary>
        /// No range is enforced here. The value is stored exactly as given.
        /// </summary>
        public int AvailableSlots { get; set; }
        public SlotAllocationMethod SlotAllocationMethod { get; set; }
        public FeatureType FeatureType { get; set; }
        public bool IsOverCapacityAllowed { get; set; }
        #endregion
    }
}
