/*
 * Mutable data for one analytics feature: its directory path, service, availability, slot count
 * and allocation method, feature type, over-capacity permission, resource map, and entities
 * grouped by device into lists; every member is settable.
 */
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsFeature
    {
        string FeatureDirectoryPathName { get; set; }
        string ServiceName { get; set; }
        bool IsAvailable { get; set; }
        int AvailableSlots { get; set; }
        SlotAllocationMethod SlotAllocationMethod { get; set; }
        FeatureType FeatureType { get; set; }
        bool IsOverCapacityAllowed { get; set; }
        Dictionary<ResourceType, float> Resources { get; set; }
        Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> Entities { get; set; }
    }
}
