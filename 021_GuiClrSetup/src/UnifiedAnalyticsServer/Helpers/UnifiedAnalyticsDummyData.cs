/*
 * Fills the feature view model collection with two hardcoded dummy features, then refreshes every
 * loadbar view model. The first feature gets an empty entity map but a single placeholder entity
 * view model whose name and two resource strings are set by hand. The second feature gets one
 * entity per source device in the system catalog, each in its own list keyed by the device id.
 * Both features share the same name, service, slot count and allocation settings, and both have
 * AvailableSlots set to -1.
 */
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
    [ExcludeFromCodeCoverage]
    public class UnifiedAnalyticsDummyData
    {
        public static void CreateDummyFeatures(IUnifiedAnalyticsServerSetupFeatureController controller, ObservableCollection<IUnifiedAnalyticsFeatureViewModel> featureViewModels, ObservableCollection<IUnifiedAnalyticsLoadbarViewModel> loadbarViewModels)
        {
            var factory = new UnifiedAnalyticsFactory();

            // get dummy streams
            var unifiedAnalyticsEntities = GuiManager.Instance.SystemCatalog.Entities.Where(item => item.EntityType == EntityInfoType.SourceDevice);
            Dictionary<ResourceType, float> resources = new Dictionary<ResourceType, float>
			{
				{ ResourceType.Compute, 0f },
				{ ResourceType.Decode, 0f },
				{ ResourceType.Processing, 0f }
			};
            Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> entities = new Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>>();
            var feature = factory.CreateFeature("ObjectDetection", "Service 1", true, 10, SlotAllocationMethod.Entity, FeatureType.Detection, false, resources, entities);
            var featureViewModel = factory.CreateFeatureViewModel(feature, controller);
            // This blank entity is built directly and added only to the view model, so the entity
            // map passed to the feature above stays empty.
            var entityViewModel = new UnifiedAnalyticsEntityViewModel(new UnifiedAnalyticsEntity(), controller, null);
            featureViewModel.EntityViewModels.Add(entityViewModel);
            featureViewModel.AvailableSlots = -1;
            featureViewModels.Add(featureViewModel);
            // These writes index 0, so they reach the view model added above only when the
            // collection was empty on entry.
            featureViewModels[0].EntityViewModels[0].Name = "Test";
            featureViewModels[0].EntityViewModels[0].Resources[ResourceType.Compute] = new UnifiedAnalyticsEntityResource("5%", false);
            featureViewModels[0].EntityViewModels[0].Resources[ResourceType.Processing] = new UnifiedAnalyticsEntityResource("10%", false);

            Dictionary<ResourceType, float> resources2 = new Dictionary<ResourceType, float>
			{
				{ ResourceType.Compute, 0f },
				{ ResourceType.Decode, 0f },
				{ ResourceType.Processing, 0f }
			};
            Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>> entities2 = new Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>>();
            // The catalog query is lazy and only runs here. An ArgumentException, for example from
            // Add when two catalog entries share an Id, drops that device and the loop goes on.
            foreach (IEntityInfo analyticsEntity in unifiedAnalyticsEntities)
            {
                IUnifiedAnalyticsEntity entity = null;
                try
                {
                    Dictionary<ResourceType, float> entityResources = new Dictionary<ResourceType, float>()
                    {
                        { ResourceType.Decode, 0f },
                        { ResourceType.Compute, 0f },
                        { ResourceType.Processing, 0f }
                    };

                    // Each entity starts with zero amounts for all three resource types.
                    entity = factory.CreateEntity(analyticsEntity.Id, 0, 0, "", false, false, false, entityResources, "AppearanceSearch", "Service 1");
                    List<IUnifiedAnalyticsEntity> list = new List<IUnifiedAnalyticsEntity>();
                    list.Add(entity);
                    entities2.Add(analyticsEntity.Id, list);
                }
                catch (ArgumentException)
                {
                }
            }
            var feature2 = factory.CreateFeature("ObjectDetection", "Service 1", true, 10, SlotAllocationMethod.Entity, FeatureType.Detection, false, resources2, entities2);
            var featureViewModel2 = factory.CreateFeatureViewModel(feature2, controller);
            featureViewModel2.AvailableSlots = -1;
            featureViewModels.Add(featureViewModel2);

            // Runs after both dummy features are in the collection.
            foreach (var loadbarViewModel in loadbarViewModels)
            {
                loadbarViewModel.Update();
            }
        }
    }
}
