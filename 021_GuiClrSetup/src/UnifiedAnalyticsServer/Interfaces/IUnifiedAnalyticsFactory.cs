/*
 * Factory contract that builds the model objects for analytics setup, features and entities, from
 * raw directory values, and builds the view models for features, loadbars and entities, each tied
 * to a controller.
 */
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsFactory
    {
        IUnifiedAnalyticsFeatureViewModel CreateFeatureViewModel(IUnifiedAnalyticsFeature feature, IUnifiedAnalyticsServerSetupFeatureController controller);  
        IUnifiedAnalyticsLoadbarViewModel CreateLoadbarViewModel(ResourceType resourceType, IUnifiedAnalyticsServerSetupLoadbarController controller);
        /// <summary>
        /// Only the entity view model uses a Try name, and only it takes an optional GuiManager
        /// that defaults to null.
        /// </summary>
        IUnifiedAnalyticsEntityViewModel TryCreateEntityViewModel(IUnifiedAnalyticsEntity entity, IUnifiedAnalyticsServerSetupFeatureController controller, GuiManager guiManager = null);
        /// <summary>
        /// Entities are passed grouped per device, as a dictionary of lists.
        /// </summary>
        IUnifiedAnalyticsFeature CreateFeature(string featureDirectoryPathName, string serviceName, bool isAvailable, int availableSlots, SlotAllocationMethod SlotAllocationMethod, FeatureType featureType, bool isOverCapacityAllowed, Dictionary<ResourceType, float> resources, Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> entities);
        IUnifiedAnalyticsEntity CreateEntity(DeviceGid deviceId, int streamOrdinal, ulong id, string descriptor, bool isEnabled, bool hasError, bool isStandby, Dictionary<ResourceType, float> resources, string parentFeatureDirectoryPathName, string serviceName);
    }
}
