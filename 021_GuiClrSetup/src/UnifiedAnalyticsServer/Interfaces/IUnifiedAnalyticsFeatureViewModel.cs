/*
 * Contract for the disposable view model of one feature: it is also a loadbar provider, holds an
 * observable collection of entity view models and a search text, takes directory updates and
 * entity removals, and exposes Enable All and Clear All commands with their button texts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsFeatureViewModel : IDisposable, IUnifiedAnalyticsLoadbarProvider
    {
        /// <summary>
        /// FeatureName, HasDescriptor, DescriptorColumnWidth, TabIndex and the resource list are
        /// read-only, while the fields that mirror the feature are settable.
        /// </summary>
        string FeatureName { get; }
        string FeatureDirectoryPathName { get; set; }
        string ServiceName { get; set; }
        bool IsAvailable { get; set; }
        bool IsVisible { get; set; }
        bool IsSelected { get; set; }
        bool HasDescriptor { get; }
        int DescriptorColumnWidth { get; }
        int AvailableSlots { get; set; }
        SlotAllocationMethod SlotAllocationMethod { get; set; }
        FeatureType FeatureType { get; set; }
        int TabIndex { get; }
        bool IsOverCapacityAllowed { get; set; }
        string SearchText { get; set; }
        IList<IUnifiedAnalyticsFeatureResource> Resources { get; }
        string EnableAllButtonText { get; }
        string ClearAllButtonText { get; }
        ObservableCollection<IUnifiedAnalyticsEntityViewModel> EntityViewModels { get; }
        void Update(IUnifiedAnalyticsFeatureUpdate featureUpdate);
        void RemoveEntityViewModel(IUnifiedAnalyticsEntityRemove removeItem);
        void UpdateControlEnabledStateForDeviceEnableAndResourcesIsOverCapacityProperty();
        Command EnableAllCommand { get; }
        Command ClearAllCommand { get; }
    }
}
