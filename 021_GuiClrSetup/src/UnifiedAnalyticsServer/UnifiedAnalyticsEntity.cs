/*
 * Holds the state of one Unified Analytics entity: its device, stream ordinal, id, descriptor,
 * enabled, error and standby flags, resource loads, and the feature directory path and service
 * name it belongs to. Either an empty instance is created and filled through the public setters,
 * or the full constructor checks and copies the data once. The view model reads and writes this
 * object as its backing store.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Collections.Generic;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// Class stores the Unified Analytics Feature's entities properties
    /// </summary>
    public class UnifiedAnalyticsEntity : IUnifiedAnalyticsEntity
    {
        private static readonly Logger k_logger = new Logger(typeof(UnifiedAnalyticsEntity).FullName);

        public string Name { get; set; }
        public DeviceGid DeviceId { get; set; }
        public int StreamOrdinal { get; set; }
        public ulong Id { get; set; }
        public string Descriptor { get; set; }
        public bool IsEnabled { get; set; }
        public bool HasError { get; set; }
        public bool IsStandby { get; set; }

        /// <summary>
        /// Maps each resource type to this entity's load on it. The view model multiplies the value
        /// by 100 to compare it with percentages, so 0.3 stands for 30 %.
        /// </summary>
        public Dictionary<ResourceType, float> Resources { get; set; } = new Dictionary<ResourceType, float>();
        /// <summary>
        /// Set only by the full constructor. The parameterless constructor leaves this and
        /// ServiceName null.
        /// </summary>
        public string ParentFeatureDirectoryPathName { get; private set; }
        public string ServiceName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedAnalyticsEntity"/> class.
        /// </summary>
        public UnifiedAnalyticsEntity() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedAnalyticsEntity"/> class
        /// </summary>
        public UnifiedAnalyticsEntity(
            DeviceGid deviceId,
            int streamOrdinal,
            ulong id,
            string descriptor,
            bool isEnabled,
            bool hasError,
            bool isStandby,
            Dictionary<ResourceType, float> resources,
            string parentFeatureDirectoryPathName,
            string serviceName
            )
        {
            // Descriptor is not checked and may be null. Name is not a parameter, so it stays null
            // until it is assigned.
            if (deviceId == null || resources == null || string.IsNullOrEmpty(parentFeatureDirectoryPathName) || string.IsNullOrEmpty(serviceName))
            {
                throw new ArgumentException("Invalid arguments provided for Unified Analytics Entity creation.");
            }

            DeviceId = deviceId;
            StreamOrdinal = streamOrdinal;
            Id = id;
            Descriptor = descriptor;
            IsEnabled = isEnabled;
            HasError = hasError;
            IsStandby = isStandby;
            // Copies the caller's dictionary, so later changes to the caller's map do not reach
            // this entity, and the reverse.
            Resources = new Dictionary<ResourceType, float>(resources);
            ParentFeatureDirectoryPathName = parentFeatureDirectoryPathName;
            ServiceName = serviceName;
        }
    }
}
