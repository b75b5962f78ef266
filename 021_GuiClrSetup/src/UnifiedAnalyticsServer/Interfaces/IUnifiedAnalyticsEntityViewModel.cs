/*
 * Contract for the disposable view model of one entity row: it mirrors the entity's data, has a
 * checkbox enabled state, and exposes an observable map of resources keyed by ResourceType.
 */
using System;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsEntityViewModel : IDisposable
    {
        string Name { get; set; }
        DeviceGid DeviceId { get; set; }
        int StreamOrdinal { get; set; }
        ulong Id { get; set; }
        string Descriptor { get; set; }
        bool IsEntityEnabled { get; set; }
        /// <summary>
        /// Compute is read-only, while the other data properties are settable.
        /// </summary>
        float Compute { get; }
        bool HasError { get; set; }
        bool IsStandby { get; set; }
        bool IsCheckBoxEnabled { get; set; }
        ObservableMap<ResourceType, IUnifiedAnalyticsEntityResource> Resources { get; }
        void Update(IUnifiedAnalyticsEntity entity, DirectoryUpdateType directoryUpdateType);
        void UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty(bool hasAvailableSlots, bool canOnlyDisableDevice);
        void UpdateEntityEnabledStateForEnableAllOrClearAll(bool value);
        void RevertEntityEnabledStateOnDirectoryUpdateFailure();
        /// <summary>
        /// GetEntity hands back an entity object, and TryGetResourceValue returns a bool while
        /// passing the amount through its out parameter.
        /// </summary>
        IUnifiedAnalyticsEntity GetEntity();
        bool TryGetResourceValue(ResourceType resourceType, out float value);
    }
}
