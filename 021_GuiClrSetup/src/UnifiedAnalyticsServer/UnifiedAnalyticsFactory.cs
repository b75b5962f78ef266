/*
 * Builds the concrete unified analytics features, entities and their view models for callers that
 * hold only the factory interface. Each argument is forwarded unchanged to the matching
 * constructor, and each successful call returns a new object. Only entity view model creation adds
 * logic of its own: a permission check that can refuse to build one.
 */
#pragma warning disable CA1001

using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    public class UnifiedAnalyticsFactory : IUnifiedAnalyticsFactory
    {
        public IUnifiedAnalyticsFeatureViewModel CreateFeatureViewModel(IUnifiedAnalyticsFeature feature, IUnifiedAnalyticsServerSetupFeatureController controller)
        {
            return new UnifiedAnalyticsFeatureViewModel(feature, controller);
        }

        public IUnifiedAnalyticsLoadbarViewModel CreateLoadbarViewModel(ResourceType resourceType, IUnifiedAnalyticsServerSetupLoadbarController controller)
        {
            return new UnifiedAnalyticsLoadbarViewModel(resourceType, controller);
        }

        public IUnifiedAnalyticsFeature CreateFeature(string featureDirectoryPathName, string serviceName, bool isAvailable, int availableSlots, SlotAllocationMethod SlotAllocationMethod, FeatureType featureType, bool isOverCapacityAllowed, Dictionary<ResourceType, float> resources, Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> entities)
        {
            return new UnifiedAnalyticsFeature(featureDirectoryPathName, serviceName, isAvailable, availableSlots, SlotAllocationMethod, featureType, isOverCapacityAllowed, resources, entities);
        }

        public IUnifiedAnalyticsEntity CreateEntity(DeviceGid deviceId, int streamOrdinal, ulong id, string descriptor, bool isEnabled, bool hasError, bool isStandby, Dictionary<ResourceType, float> resources, string parentFeatureDirectoryPathName, string serviceName)
        {
            return new UnifiedAnalyticsEntity(deviceId, streamOrdinal, id, descriptor, isEnabled, hasError, isStandby, resources, parentFeatureDirectoryPathName, serviceName);
        }

        public IUnifiedAnalyticsEntityViewModel TryCreateEntityViewModel(IUnifiedAnalyticsEntity entity, IUnifiedAnalyticsServerSetupFeatureController controller, GuiManager guiManager = null)
        {
            // Returns null when the current user lacks ManageServerSettings on the entity's
            // device, so callers must handle a missing view model. The check always uses
            // GuiManager.Instance, and the guiManager argument is only passed on to the view
            // model. A null entity skips the check and is passed through as is.
            if (entity != null && !GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageServerSettings, entity.DeviceId))
                return null;

            return new UnifiedAnalyticsEntityViewModel(entity, controller, guiManager);
        }
    }
}
