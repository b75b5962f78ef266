/*
 * Contract for one analytics entity: device, stream ordinal, numeric id and descriptor, the
 * enabled, error and standby flags, and a map from resource kind to float amount.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsEntity
    {
        string Name { get; set; }
        DeviceGid DeviceId { get; set; }
        int StreamOrdinal { get; set; }
        ulong Id { get; set; }
        string Descriptor { get; set; }
        bool IsEnabled { get; set; }
        bool HasError { get; set; }
        bool IsStandby { get; set; }
        Dictionary<ResourceType, float> Resources { get; set; }
        /// <summary>
        /// The parent feature path name and the service name are read-only, unlike every other
        /// member here.
        /// </summary>
        string ParentFeatureDirectoryPathName { get; }
        string ServiceName { get; }
    }
}
