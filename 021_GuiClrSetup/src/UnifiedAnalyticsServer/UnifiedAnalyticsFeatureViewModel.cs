/*
 * Wraps one analytics feature record in a bindable view model that exposes its settings, resource
 * loads and per-entity view models to the setup UI. The constructor copies the feature's resources
 * into Resources, turns each entity into a view model through the factory, and attaches a name
 * filter and a sort to the entity collection's default view. Directory updates arrive through
 * Update, which changes one group of properties for each update type or merges entity and resource
 * changes, while RemoveEntityViewModel drops a single entity. Enabled state for entity checkboxes
 * and the Enable All command is computed from available slots, the slot allocation method and the
 * controller's available load percentages whenever
 * UpdateControlEnabledStateForDeviceEnableAndResourcesIsOverCapacityProperty is called. The
 * feature and controller are shared with the entity view models and cleared on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using EagleClr;
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using GuiClr;
using Exception = System.Exception;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    public class UnifiedAnalyticsFeatureViewModel : ProxyBase, IUnifiedAnalyticsFeatureViewModel, IDisposable, IUnifiedAnalyticsLoadbarProvider
    {
        #region Members Variables

        /// <summary>
        /// Key suffixes: each is appended to the FeatureType value to form the localization key for
        /// the tab name, description or unavailable message.
        /// </summary>
        private const string k_featureTabName = "FeatureTabName";
        private const string k_description = "Description";
        private const string k_unavailableMessage = "UnavailableMessage";

        private static readonly EagleClr.Logger k_logger = new Logger("GuiClr.Setup.UnifiedAnalyticsServer.UnifiedAnalyticsFeatureViewModel");

        /// <summary>
        /// Backing model for most properties; setters write through to it, so the model and this
        /// view model stay in step.
        /// </summary>
        private IUnifiedAnalyticsFeature m_feature;
        private IUnifiedAnalyticsServerSetupFeatureController m_controller;
        /// <summary>
        /// Creates entity view models; a default factory is used when none is passed to the
        /// constructor.
        /// </summary>
        private IUnifiedAnalyticsFactory m_factory;

        private bool m_isVisible;
        private string m_searchText;
        private bool m_isSelected;

        #endregion

        #region IUnifiedAnalyticsFeatureViewModel Properties

        #region public IList<IUnifiedAnalyticsFeatureResource> Resources

        /// <summary>
        /// Built from the feature's resource dictionary in the constructor; UpdateResources_
        /// changes Load values in place or appends new entries, and never removes any.
        /// </summary>
        public IList<IUnifiedAnalyticsFeatureResource> Resources { get; private set; } = new ObservableCollection<IUnifiedAnalyticsFeatureResource>();

        #endregion

        #region public ObservableCollection<IUnifiedAnalyticsEntityViewModel> EntityViewModels

        /// <summary>
        /// Bound through its default collection view, which carries the search filter and the sort
        /// by Name set in the constructor.
        /// </summary>
        public ObservableCollection<IUnifiedAnalyticsEntityViewModel> EntityViewModels { get; private set; } = new ObservableCollection<IUnifiedAnalyticsEntityViewModel>();

        #endregion

        #region public string FeatureName

        public string FeatureName => Localization.GetString(FeatureType + k_featureTabName);

        #endregion

        #region public bool IsSelected

        public bool IsSelected
        {
            get { return m_isSelected; }
            // Kept only in this view model and not written to the feature.
            set { SetValue_(ref m_isSelected, value, "IsSelected");}
        }

        #endregion

        #region public string FeatureDirectoryPathName

        public string FeatureDirectoryPathName
        {
            get { return m_feature.FeatureDirectoryPathName; }
            set { SetValue_(m_feature, item => item.FeatureDirectoryPathName, value, "FeatureDirectoryPathName");}
        }

        #endregion

        #region public string ServiceName

        public string ServiceName
        {
            get { return m_feature.ServiceName; }
            set { SetValue_(m_feature, item => item.ServiceName, value, "ServiceName");}
        }

        #endregion

        #region public bool IsAvailable

        public bool IsAvailable
        {
            get { return m_feature.IsAvailable; }
            set { SetValue_(m_feature, item => item.IsAvailable, value, "IsAvailable");}
        }

        #endregion

        #region public bool IsVisible

        /// <summary>
        /// Becomes true when the feature is available or when any entity view model is enabled;
        /// once true it stays true, since the setter ignores false.
        /// </summary>
        public bool IsVisible
        {
            get { return m_isVisible; }
            set
            {
                if (value)
                {
                    // Message is also raised because its text depends on visibility.
                    SetValue_(ref m_isVisible, value, "IsVisible", "Message");
                }
            }
        }

        #endregion

        #region public string Message

        /// <summary>
        /// Shows the unavailable text only when the feature is unavailable yet still visible
        /// because some entity is enabled; in every other case it shows the description.
        /// </summary>
        public string Message => !IsAvailable && IsVisible ? Localization.GetString(FeatureType + k_unavailableMessage) :
            Localization.GetString(FeatureType + k_description);

        #endregion

        #region public int AvailableSlots

        public int AvailableSlots
        {
            get { return m_feature.AvailableSlots; }
            // AvailableSlotsString is raised as well because it is derived from the slot count.
            set { SetValue_(m_feature, item => item.AvailableSlots, value, "AvailableSlots", "AvailableSlotsString");}
        }

        #endregion

        #region public string AvailableSlotsString

        /// <summary>
        /// A count of -1 gives an empty string; any other value is combined with the localized text
        /// through the % operator, so 3 slots fills the text with "3".
        /// </summary>
        public string AvailableSlotsString => AvailableSlots > -1 ? Localization.GetString("UnifiedAnalyticsAvailableSlots") % AvailableSlots.ToString() : string.Empty;

        #endregion

        #region public SlotAllocationMethod SlotAllocationMethod

        public SlotAllocationMethod SlotAllocationMethod
        {
            get { return m_feature.SlotAllocationMethod; }
            set { SetValue_(m_feature, item => item.SlotAllocationMethod, value, "SlotAllocationMethod");}
        }

        #endregion

        #region public FeatureType FeatureType

        public FeatureType FeatureType
        {
            get { return m_feature.FeatureType; }
            set
            {
                // The extra notifications are sent only on a real change, since FeatureName and
                // TabIndex are both computed from FeatureType.
                if (value != m_feature.FeatureType)
                {
                    SetValue_(m_feature, item => item.FeatureType, value, "FeatureType");
                    RaisePropertyChanged_("FeatureName");
                    RaisePropertyChanged_("TabIndex");
                }
            }
        }

        #endregion

        #region public int TabIndex

        public int TabIndex
        {
            get { return GetTabIndexFromFeatureType_(); }
        }

        #endregion

        #region public bool IsOverCapacityAllowed

        public bool IsOverCapacityAllowed
        {
            get { return m_feature.IsOverCapacityAllowed; }
            set { SetValue_(m_feature, item => item.IsOverCapacityAllowed, value, "IsOverCapacityAllowed");}
        }

        #endregion

        #region public string searchText

        public string SearchText
        {
            get { return m_searchText; }
            set
            {
                // The view is refreshed only when SetValue_ reports a change, so the filter is
                // re-run against the new text.
                if (SetValue_(ref m_searchText, value, "SearchText"))
                {
                    CollectionViewSource.GetDefaultView(EntityViewModels).Refresh();
                }
            }
        }

        #endregion

        #region public bool HasDescriptor

        /// <summary>
        /// Scans every entity view model on each read and stops at the first non-empty Descriptor.
        /// </summary>
        public bool HasDescriptor
        {
            get
            {
                foreach (IUnifiedAnalyticsEntityViewModel entity in EntityViewModels)
                {
                    if (!string.IsNullOrEmpty(entity.Descriptor))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion
        #region public int DescriptorColumnWidth

        /// <summary>
        /// Collapses the descriptor column to zero width when no entity has a descriptor.
        /// </summary>
        public int DescriptorColumnWidth => HasDescriptor ? 80 : 0;

        #endregion

        #region public string EnableAllButtonText

        public string EnableAllButtonText => Localization.GetString("UnifiedAnalyticsFeatureEntitiesEnableAll");

        #endregion

        #region public string ClearAllButtonText

        public string ClearAllButtonText => Localization.GetString("UnifiedAnalyticsFeatureEntitiesClearAll");

        #endregion

        #endregion

        #region IUnifiedAnalyticsFeatureViewModel commands

        #region public Command EnableAllCommand { get; }

        public Command EnableAllCommand { get; }

        /// <summary>
        /// Only entities that are currently disabled are switched and collected, and the controller
        /// receives them in one call; when all are already enabled it is still called, with an
        /// empty list.
        /// </summary>
        private void EnableAllEntities_()
        {
            var entityViewModels = new List<IUnifiedAnalyticsEntityViewModel>();
            foreach (var unifiedAnalyticsEntity  in EntityViewModels.Where(item => !item.IsEntityEnabled))
            {
                unifiedAnalyticsEntity.UpdateEntityEnabledStateForEnableAllOrClearAll(true);
                entityViewModels.Add(unifiedAnalyticsEntity);
            }

            m_controller.UpdateDirectoryOnEntityEnabledChange(entityViewModels);
        }

        #endregion

        #region public Command ClearAllCommand { get; }

        public Command ClearAllCommand { get; }

        /// <summary>
        /// Mirror of EnableAllEntities_: only entities that are currently enabled are cleared and
        /// handed to the controller together.
        /// </summary>
        private void DisableAllEntities_()
        {
            var entityViewModels = new List<IUnifiedAnalyticsEntityViewModel>();
            foreach (var unifiedAnalyticsEntity in EntityViewModels.Where(item => item.IsEntityEnabled))
            {
                unifiedAnalyticsEntity.UpdateEntityEnabledStateForEnableAllOrClearAll(false);
                entityViewModels.Add(unifiedAnalyticsEntity);
            }

            m_controller.UpdateDirectoryOnEntityEnabledChange(entityViewModels);
        }

        #endregion

        #endregion

        #region Constructor

        public UnifiedAnalyticsFeatureViewModel(IUnifiedAnalyticsFeature feature, IUnifiedAnalyticsServerSetupFeatureController controller, IUnifiedAnalyticsFactory factory = null)
        {
            // Both the feature and the controller are required; the factory may be null.
            if ((null == feature) || (null == controller))
            {
                throw new ArgumentException("Invalid arguments provided for Unified Analytics Feature View Model creation.");
            }

            m_feature = feature;
            m_controller = controller;
            m_factory = factory ?? new UnifiedAnalyticsFactory();

            if (null != m_feature.Resources)
            {
                foreach (KeyValuePair<ResourceType, float> kvp in m_feature.Resources)
                {
                    var resource = new UnifiedAnalyticsFeatureResource(kvp.Key, kvp.Value);
                    Resources.Add(resource);
                }
            }

            // Starting visibility follows availability; enabled entities below may switch it on
            // but cannot switch it off.
            IsVisible = IsAvailable;

            if (null != m_feature.Entities)
            {
                // Entities are grouped by device, and the groups are flattened into a single
                // collection.
                foreach (KeyValuePair<DeviceGid, List<IUnifiedAnalyticsEntity>> kvp in m_feature.Entities)
                {
                    foreach (IUnifiedAnalyticsEntity entity in kvp.Value)
                    {
                        try
                        {
                            // A null result is skipped, and an ArgumentException is logged so that
                            // one bad entity does not stop construction.
                            IUnifiedAnalyticsEntityViewModel entityViewModel = m_factory.TryCreateEntityViewModel(entity, controller);
                            if (null != entityViewModel)
                            {
                                EntityViewModels.Add(entityViewModel);
                                IsVisible = entityViewModel.IsEntityEnabled;
                            }
                        }
                        catch (ArgumentException exception)
                        {
                            k_logger.Error("Error", exception.Message);
                        }
                    }
                }
            }

            ICollectionView readonlyView = CollectionViewSource.GetDefaultView(EntityViewModels);
            // The filter and the sort live on the shared default view, so every binding to
            // EntityViewModels sees the same filtered, Name-sorted order.
            readonlyView.Filter = IsEntityDisplayedBasedOnSearchText_;

            var sortDescriptionName = "Name";
            readonlyView.SortDescriptions.Add(new SortDescription(sortDescriptionName, ListSortDirection.Ascending));

            // Enable All is not given an Enabled value here;
            // SetEnableAllCommandEnabledStateAndEnableAllMessage_ sets it later.
            EnableAllCommand = new Command(EnableAllEntities_) {Available = true};
            ClearAllCommand = new Command(DisableAllEntities_) {Available = true, Enabled = true};
        }

        #endregion

        #region Interface Methods and Functions

        #region public void Update(IUnifiedAnalyticsFeatureUpdate featureUpdate)

        public void Update(IUnifiedAnalyticsFeatureUpdate featureUpdate)
        {
            Update_(featureUpdate);
        }

        private void Update_(IUnifiedAnalyticsFeatureUpdate featureUpdate)
        {
            // An update without a feature is logged and ignored; update types not listed in the
            // switch also do nothing.
            if (null == featureUpdate.Feature)
            {
                k_logger.Error("Error", "Cannot update with null feature.");
                return;
            }

            switch (featureUpdate.Type)
            {
                case DirectoryUpdateType.IsAvailableChanged:
                {
                    IsAvailable = featureUpdate.Feature.IsAvailable;
                    // Because the IsVisible setter ignores false, losing availability leaves the
                    // feature visible once it has been shown.
                    IsVisible = IsAvailable;
                    break;
                }
                 case DirectoryUpdateType.AvailableSlotsChanged:
                {
                    AvailableSlots = featureUpdate.Feature.AvailableSlots;
                    break;
                }
                case DirectoryUpdateType.FeatureInfoChanged:
                {
                    FeatureType = featureUpdate.Feature.FeatureType;
                    IsOverCapacityAllowed = featureUpdate.Feature.IsOverCapacityAllowed;
                    SlotAllocationMethod = featureUpdate.Feature.SlotAllocationMethod;
                    break;
                }
                case DirectoryUpdateType.ResourcesChanged:
                {
                    UpdateResources_(featureUpdate.Feature);
                    break;
                }
                // Every entity-level change goes through the same merge; the update type is passed
                // on so each entity view model can decide what to refresh.
                case DirectoryUpdateType.EntityIsEnabledChanged:
                case DirectoryUpdateType.EntityHasErrorChanged:
                case DirectoryUpdateType.EntityResourcesChanged:
                case DirectoryUpdateType.EntityIsStandbyChanged:
                case DirectoryUpdateType.EntityDescriptorChanged:
                {
                    UpdateEntityViewModels_(featureUpdate.Feature, featureUpdate.Type);
                    break;
                }
            }
        }

        /// <summary>
        /// Merges updated entities into EntityViewModels by matching DeviceId, StreamOrdinal and
        /// Id; a match is updated in place, and an entity with no match gets a new view model. The
        /// search is linear for each incoming entity.
        /// </summary>
        private void UpdateEntityViewModels_(IUnifiedAnalyticsFeature featureWithEntityUpdate, DirectoryUpdateType directoryUpdateType)
        {
            if (null != featureWithEntityUpdate.Entities)
            {
                foreach (KeyValuePair<DeviceGid, List<IUnifiedAnalyticsEntity>> kvp in featureWithEntityUpdate.Entities)
                {
                    foreach (IUnifiedAnalyticsEntity entity in kvp.Value)
                    {
                        bool entityViewModelFound = false;
                        foreach (IUnifiedAnalyticsEntityViewModel existingEntityViewModel in EntityViewModels)
                        {
                            if (existingEntityViewModel.DeviceId.Equals(entity.DeviceId) &&
                                (existingEntityViewModel.StreamOrdinal == entity.StreamOrdinal) &&
                                (existingEntityViewModel.Id == entity.Id))
                            {
                                entityViewModelFound = true;
                                existingEntityViewModel.Update(entity, directoryUpdateType);
                                // An enabled entity makes the feature visible; a disabled one
                                // leaves visibility unchanged.
                                IsVisible = existingEntityViewModel.IsEntityEnabled;
                                break;
                            }
                        }

                        if (!entityViewModelFound)
                        {
                            try
                            {
                                IUnifiedAnalyticsEntityViewModel newEntityViewModel =
                                    m_factory.TryCreateEntityViewModel(entity, m_controller);
                                if (null != newEntityViewModel)
                                {
                                    EntityViewModels.Add(newEntityViewModel);
                                    IsVisible = newEntityViewModel.IsEntityEnabled;
                                }
                            }
                            catch (ArgumentException exception)
                            {
                                k_logger.Error("Error", exception.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only keys present in the update are handled: a changed value updates the matching
        /// resource's Load and the model, a new key is appended to both, and an equal value is left
        /// alone. For example, with a stored value of 0.2 and an update of 0.3, Load becomes 0.3.
        /// </summary>
        private void UpdateResources_(IUnifiedAnalyticsFeature featureWithUpdatedResources)
        {
            if (null != featureWithUpdatedResources.Resources)
            {
                foreach (KeyValuePair<ResourceType, float> kvp in featureWithUpdatedResources.Resources)
                {
                    var resourceExists = m_feature.Resources.TryGetValue(kvp.Key, out var value);
                    if (resourceExists &&
                        (value != kvp.Value))
                    {
                        foreach (IUnifiedAnalyticsFeatureResource resource in Resources)
                        {
                            if (kvp.Key == resource.Name)
                            {
                                resource.Load = kvp.Value;
                                break;
                            }
                        }

                        // The model is written after the view entry so that later comparisons use
                        // the new value.
                        m_feature.Resources[kvp.Key] = kvp.Value;
                    }

                    if (!resourceExists)
                    {
                        var resource = new UnifiedAnalyticsFeatureResource(kvp.Key, kvp.Value);
                        Resources.Add(resource);

                        m_feature.Resources[kvp.Key] = kvp.Value;
                    }
                }
            }
        }

        #endregion

        #region public void RemoveEntityViewModel(IUnifiedAnalyticsEntityRemove removeItem)

        public void RemoveEntityViewModel(IUnifiedAnalyticsEntityRemove removeItem)
        {
            RemoveEntityViewModel_(removeItem);
        }

        /// <summary>
        /// Removes at most one view model, the last one that matches on DeviceId, Id and
        /// StreamOrdinal; a null DeviceId returns at once.
        /// </summary>
        private void RemoveEntityViewModel_(IUnifiedAnalyticsEntityRemove removeItem)
        {
            if (removeItem.DeviceId == (Gid)null)
            {
                return;
            }

            // The loop runs backward so RemoveAt does not shift the indexes it has yet to check.
            for (int index = EntityViewModels.Count - 1; index >= 0; index--)
            {
                if ((EntityViewModels[index].DeviceId == removeItem.DeviceId) && 
                    (EntityViewModels[index].Id == removeItem.Id) && 
                    (EntityViewModels[index].StreamOrdinal == removeItem.StreamOrdinal))
                {
                    EntityViewModels.RemoveAt(index);
                    return;
                }
            }
        }

        #endregion

        #region private bool IsEntityDisplayedBasedOnSearchText_(object obj)

        /// <summary>
        /// Default-view filter: anything that is not an entity view model is hidden, an empty
        /// search shows everything, and any other text matches a case-insensitive substring of
        /// Name, so "cam" matches "Lobby Camera".
        /// </summary>
        private bool IsEntityDisplayedBasedOnSearchText_(object obj)
        {
            var entity = obj as IUnifiedAnalyticsEntityViewModel;
            if (entity == null)
            {
                return false;
            }

            return string.IsNullOrEmpty(SearchText) || (entity.Name.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        #endregion

        #region public void UpdateControlEnabledStateForDeviceEnableAndResourcesIsOverCapacityProperty()

        /// <summary>
        /// Pushes each entity's checkbox state first, then recomputes Enable All from the same slot
        /// and resource state.
        /// </summary>
        public void UpdateControlEnabledStateForDeviceEnableAndResourcesIsOverCapacityProperty()
        {
            UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty_();
            SetEnableAllCommandEnabledStateAndEnableAllMessage_();
        }

        #endregion

        #region public void Dispose()

        public void Dispose()
        {
            Dispose_();
        }

        /// <summary>
        /// Entity view models are disposed before the collections are cleared; afterwards the
        /// members that read the feature cannot be used.
        /// </summary>
        private void Dispose_()
        {
            foreach (IUnifiedAnalyticsEntityViewModel entityViewModel in EntityViewModels)
            {
                entityViewModel?.Dispose();
            }

            m_factory = null;

            Resources.Clear();
            EntityViewModels.Clear();

            m_feature = null;
            m_controller = null;
        }

        #endregion
      
        #endregion

        #region Interface Helper Methods and Functions

        #region private int GetTabIndexFromFeatureType_()
        /// <summary>
        /// Maps the feature type to a fixed tab position from 0 to 6; any other type goes to 7.
        /// </summary>
        private int GetTabIndexFromFeatureType_()
        {
            switch (FeatureType)
            {
                case FeatureType.Detection:
                    return 0;
                case FeatureType.AppearanceFeature:
                    return 1;
                case FeatureType.FaceMatching:
                    return 2;
                case FeatureType.FaceMaskDetection:
                    return 3;
                case FeatureType.LicensePlate:
                    return 4;
                case FeatureType.CloudAppearanceSearch:
                    return 5;
                case FeatureType.CloudWeaponDetection:
                    return 6;
                default:
                    return 7;
            }
        }

        #endregion

        #region private void UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty_()

        private void UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty_()
        {
            // Computed once and passed to every entity; it has the same condition that makes
            // Message show the unavailable text.
            var isUnavailableAndVisible = !IsAvailable && IsVisible;
            foreach (var entityViewModel in EntityViewModels)
            {
                entityViewModel.UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty(IsCheckBoxEnabledBasedOnAvailableSlots_(entityViewModel), isUnavailableAndVisible);
            }
        }

        #endregion

        #region private void SetEnableAllCommandEnabledStateAndEnableAllMessage_()

        /// <summary>
        /// An enabled entity always keeps its checkbox enabled so it can be unchecked, and any slot
        /// count other than 0, including -1, allows checking. With 0 slots, Root allocation still
        /// allows it when an enabled entity shares the same root: with entity A disabled on root R
        /// and entity B enabled on R, A stays checkable.
        /// </summary>
        private bool IsCheckBoxEnabledBasedOnAvailableSlots_(IUnifiedAnalyticsEntityViewModel entityViewModel)
        {
            if ((entityViewModel.IsEntityEnabled) || 
                (AvailableSlots != 0))
            {
                return true;
            }

            return ((SlotAllocationMethod == SlotAllocationMethod.Root) && 
                    EntityViewModels.Any(item => (item.IsEntityEnabled && RootIdsAreEqual_(entityViewModel, item))));
        }

        /// <summary>
        /// False when either root lookup in the system catalog returns null, so entities with
        /// unknown roots never share a slot.
        /// </summary>
        private bool RootIdsAreEqual_(IUnifiedAnalyticsEntityViewModel entity, IUnifiedAnalyticsEntityViewModel entityOther)
        {
            var rootInfoEntity = GuiManager.Instance.SystemCatalog.GetRoot(entity.DeviceId);
            var rootInfoEntityOther = GuiManager.Instance.SystemCatalog.GetRoot(entityOther.DeviceId);
            return (rootInfoEntity != null) && (rootInfoEntityOther != null) && (rootInfoEntity.Id == rootInfoEntityOther.Id);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that fails decides the tooltip: no
        /// disabled entities or an unavailable feature keep the default text, then a lack of slots,
        /// then a lack of resources each set their own message.
        /// </summary>
        private void SetEnableAllCommandEnabledStateAndEnableAllMessage_()
        {
            var anyDisabledEntities = EntityViewModels.Any(item => !item.IsEntityEnabled);
            var canEnablePairedDevicesButtonBeEnabled = true;
            var enablePairedDevicesButtonToolTip = EnableAllButtonText;
            if (!anyDisabledEntities || !IsAvailable)
            {
                canEnablePairedDevicesButtonBeEnabled = false;
            }
            else if (!CanEnableAllEntitiesBasedOnAvailableSlots_())
            {
                canEnablePairedDevicesButtonBeEnabled = false;
                enablePairedDevicesButtonToolTip = Localization.GetString("UnifiedAnalyticsEnableAllLicensesNotAvailableMessage");
            }
            else if (!CanEnableAllEntitiesBasedOnAvailableResources_())
            {
                canEnablePairedDevicesButtonBeEnabled = false;
                enablePairedDevicesButtonToolTip = Localization.GetString("UnifiedAnalyticsEnableAllResourceOvercapacityMessage");
            }

            EnableAllCommand.ToolTip = enablePairedDevicesButtonToolTip;
            EnableAllCommand.Enabled = canEnablePairedDevicesButtonBeEnabled;
        }

        /// <summary>
        /// For each of the feature's resources, sums the values of all disabled entities and scales
        /// the total by 100 before comparing it with the controller's available value. For example,
        /// disabled values of 0.15 and 0.10 give 25, which fails against 20 available. Resources
        /// the controller does not report are not checked.
        /// </summary>
        private bool CanEnableAllEntitiesBasedOnAvailableResources_()
        {
            Dictionary<ResourceType, float> availableResources = m_controller.GetAvailableLoadbarPercentages();
            foreach (KeyValuePair<ResourceType, float> kvp in m_feature.Resources)
            {
                float totalResourcePercentageForDisabledEntities = 0.0f;
                foreach (IUnifiedAnalyticsEntityViewModel entityViewModel in EntityViewModels.Where(item => (!item.IsEntityEnabled)))
                {
                    float entityResource;
                    if (entityViewModel.TryGetResourceValue(kvp.Key, out entityResource))
                    {
                        totalResourcePercentageForDisabledEntities += entityResource;
                    }
                }

                var totalResourcePercentageForDisabledEntitiesIn100s = totalResourcePercentageForDisabledEntities * 100;
                if (availableResources.TryGetValue(kvp.Key, out var availableResourcePercentage) && availableResourcePercentage < totalResourcePercentageForDisabledEntitiesIn100s)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A count of -1 always passes. Under Root allocation, each distinct root of disabled
        /// entities counts once, unless an enabled entity already uses that root; otherwise each
        /// disabled entity counts one slot.
        /// </summary>
        private bool CanEnableAllEntitiesBasedOnAvailableSlots_()
        {
            if (-1 == AvailableSlots)
            {
                return true;
            }

            var disabledSlots = 0;
            if (SlotAllocationMethod == SlotAllocationMethod.Root)
            {
                var disabledDeviceIds = new HashSet<DeviceGid>();
                foreach (IUnifiedAnalyticsEntityViewModel entityViewModel in EntityViewModels.Where(item => !item.IsEntityEnabled))
                {
                    IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(entityViewModel.DeviceId);
                    if (null == rootInfo)
                    {
                        // An entity whose root is unknown is logged and adds no slots to the
                        // count.
                        k_logger.Error("Error", "Null rootInfo returned from system catalog for ID " + entityViewModel.DeviceId);
                        continue;
                    }

                    if (!EntityViewModels.Any(item => (item.IsEntityEnabled && RootIdsAreEqual_(entityViewModel, item))))
                    {
                        disabledDeviceIds.Add(rootInfo.Id);
                    }
                }

                disabledSlots = disabledDeviceIds.Count;
            }
            else
            {
                disabledSlots = EntityViewModels.Where(item => !item.IsEntityEnabled).Count();
            }

            // Passes when enough slots remain. For example, with 2 slots and disabled entities on
            // R1, R1 and R2, where R2 already has an enabled entity, only R1 counts, so 1 is
            // needed and the check passes.
            return !(AvailableSlots < disabledSlots);
        }

        #endregion

        #region public float LoadPerResource(ResourceType resourceType)
        /// <summary>
        /// A resource the feature does not have yields 0 rather than an error.
        /// </summary>
        public float LoadPerResource(ResourceType resourceType)
        {
            if (!m_feature.Resources.TryGetValue(resourceType, out var resourceLoadPercent))
            {
                return 0.0f;
            }

            return resourceLoadPercent;
        }
        #endregion

        #region public bool HasResource(ResourceType resourceType)
        public bool HasResource(ResourceType resourceType)
        {
            return m_feature.Resources.ContainsKey(resourceType);
        }
        #endregion

        #endregion
    }
}
