/*
 * Wraps one Unified Analytics entity for display, passing most properties through to that entity
 * and adding a decorated Name, per-resource display values and a checkbox-enabled state. The
 * constructor looks up the name in the system catalog and builds the display resources. Update
 * then applies directory changes one kind at a time. The controller supplies the available load
 * percentages used to flag over-capacity resources, and it is told when the user toggles the
 * enabled state. A flag set in Update_ keeps changes that came from the directory from being sent
 * back to the controller.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// View model part of UnifiedAnalyticsEntity
    /// </summary>
    public class UnifiedAnalyticsEntityViewModel : ProxyBase, IUnifiedAnalyticsEntityViewModel, IDisposable
    {
        private static readonly Logger k_logger = new Logger(typeof(UnifiedAnalyticsEntityViewModel).FullName);

        #region Properties
        /// <summary>
        /// Display counterpart of the entity's resource map, keyed the same way.
        /// UpdateResourcesIsOverCapacity_ indexes this map with every key of the entity's
        /// resources, so the two maps must keep the same keys.
        /// </summary>
        public ObservableMap<ResourceType, IUnifiedAnalyticsEntityResource> Resources { get; private set; } = new ObservableMap<ResourceType, IUnifiedAnalyticsEntityResource>();

        private IUnifiedAnalyticsEntity m_entity;
        private IUnifiedAnalyticsServerSetupFeatureController m_controller;
        private GuiManager m_guiManager;
        /// <summary>
        /// Set just before a directory-driven IsEntityEnabled assignment and cleared by that
        /// setter, so it suppresses exactly one controller notification.
        /// </summary>
        private bool m_isUpdatingFromDirectory;
        private bool m_isCheckBoxEnabled = true;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedAnalyticsEntityViewModel"/> class.
        /// </summary>
        public UnifiedAnalyticsEntityViewModel(IUnifiedAnalyticsEntity entity, IUnifiedAnalyticsServerSetupFeatureController controller, GuiManager guiManager = null)
        {
            if (entity == null || controller == null)
            {
                throw new ArgumentException("Invalid arguments provided for Unified Analytics EntityViewModel creation.");
            }
            // When no manager is passed, the shared GuiManager instance is used.
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_entity = entity;
            m_controller = controller;
            SetNameFromDeviceId_();

            if (m_entity.Resources != null)
            {
                foreach (KeyValuePair<ResourceType, float> resource in m_entity.Resources)
                {
                    // The P format multiplies by 100 and depends on culture. For example, 0.25
                    // becomes about "25.00 %".
                    Resources.Add(resource.Key, new UnifiedAnalyticsEntityResource($"{resource.Value:P}", false));
                }
            }
        }

        /// <summary>
        /// Leaves Name untouched when DeviceId is null. When the catalog has no entry for the
        /// device, Name is set to an empty string.
        /// </summary>
        private void SetNameFromDeviceId_()
        {
            if (DeviceId != null)
            {
                var entityInfo = m_guiManager.SystemCatalog.GetEntity(DeviceId);

                Name = entityInfo != null ? entityInfo.Name : string.Empty;
            }
        }

        #region Update Methods

        /// <summary>
        /// A null entity is logged and ignored. Update types not listed in the switch change
        /// nothing.
        /// </summary>
        private void Update_(IUnifiedAnalyticsEntity entity, DirectoryUpdateType directoryUpdateType)
        {
            if (entity == null)
            {
                k_logger.Error("Error", "Cannot update with null entity.");
                return;
            }

            switch (directoryUpdateType)
            {
                case DirectoryUpdateType.EntityIsEnabledChanged:
                    // Raising the flag first makes the IsEntityEnabled setter skip
                    // UpdateDirectoryOnEntityEnabledChange, so a value that came from the
                    // directory is not sent straight back.
                    m_isUpdatingFromDirectory = true;
                    IsEntityEnabled = entity.IsEnabled;
                    break;
                case DirectoryUpdateType.EntityHasErrorChanged:
                    HasError = entity.HasError;
                    break;
                case DirectoryUpdateType.EntityResourcesChanged:
                    UpdateResources_(entity);
                    break;
                case DirectoryUpdateType.EntityIsStandbyChanged:
                    IsStandby = entity.IsStandby;
                    break;
                case DirectoryUpdateType.EntityDescriptorChanged:
                    Descriptor = entity.Descriptor;
                    // The Name is looked up again because a descriptor change may come with a
                    // different catalog name.
                    SetNameFromDeviceId_();
                    break;
            }
        }

        /// <summary>
        /// Only resources that are new or whose value differs are replaced, and each change raises
        /// its own Resources notification. Keys missing from the update are kept, not removed. New
        /// display objects get IsOverCapacity only on the next
        /// UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty call.
        /// </summary>
        private void UpdateResources_(IUnifiedAnalyticsEntity entityWithUpdatedResources)
        {
            if (entityWithUpdatedResources.Resources != null)
            {
                foreach (KeyValuePair<ResourceType, float> updatedResource in entityWithUpdatedResources.Resources)
                {
                    if (!m_entity.Resources.TryGetValue(updatedResource.Key, out float oldValue) || oldValue != updatedResource.Value)
                    {
                        Resources[updatedResource.Key] = new UnifiedAnalyticsEntityResource($"{updatedResource.Value:P}", false);
                        m_entity.Resources[updatedResource.Key] = updatedResource.Value;
                        RaisePropertyChanged_(nameof(Resources));
                    }
                }
            }
        }

        #endregion

        #region Compute Methods

        /// <summary>
        /// True when no display resource is flagged over capacity, including when there are no
        /// resources.
        /// </summary>
        private bool IsCheckBoxEnabledBasedOnEntityLoad_()
        {
            return !Resources.Any(resource => resource.IsOverCapacity);
        }

        /// <summary>
        /// Only a disabled entity can be flagged, because enabling it is what would consume
        /// capacity. Example: a load of 0.3 becomes 30, which is over an available 20, so the
        /// resource is flagged while the entity is unchecked. A resource type with no entry in the
        /// available percentages is never flagged.
        /// </summary>
        private void UpdateResourcesIsOverCapacity_()
        {
            var availableLoadbarPercentages = m_controller.GetAvailableLoadbarPercentages();

            foreach (var resourcePair in m_entity.Resources)
            {
                bool exists = availableLoadbarPercentages.TryGetValue(resourcePair.Key, out float value);

                if (!IsEntityEnabled && (exists && resourcePair.Value * 100f > value))
                {
                    Resources[resourcePair.Key].IsOverCapacity = true;
                }
                else
                {
                    Resources[resourcePair.Key].IsOverCapacity = false;
                }
            }
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// After this, getters that dereference m_entity or m_controller throw, so the view model
        /// must not be used once disposed.
        /// </summary>
        private void Dispose_()
        {
            Resources.Clear();
            m_guiManager = null;
            m_entity = null;
            m_controller = null;
        }

        #endregion

        #region Properties
        public string Name
        {
            get
            {
                // Both conditions together pick a combined suffix. Otherwise standby is checked
                // before error, and with neither set the plain entity name is returned.
                if (IsStandby && HasError)
                {
                    var errorStandbySuffix = Localization.GetString("UnifiedAnalyticsEntityHasErrorStandbySuffix");

                    return errorStandbySuffix % m_entity.Name;
                }
                else if (IsStandby)
                {
                    var standbySuffix = Localization.GetString("UnifiedAnalyticsEntityStandbySuffix");

                    return standbySuffix % m_entity.Name;
                }
                else if (HasError)
                {
                    var errorSuffix = Localization.GetString("UnifiedAnalyticsEntityHasErrorSuffix");

                    return errorSuffix % m_entity.Name;
                }

                return m_entity.Name;
            }
            // Writes through to the backing entity, so the getter above decorates whatever is
            // stored here.
            set => SetValue_(m_entity, item => item.Name, value, nameof(Name));
        }

        public DeviceGid DeviceId
        {
            get => m_entity.DeviceId;
            set => SetValue_(m_entity, item => item.DeviceId, value, nameof(DeviceId));
        }

        public string Descriptor
        {
            get => m_entity.Descriptor;
            set => SetValue_(m_entity, item => item.Descriptor, value, nameof(Descriptor));
        }

        public int StreamOrdinal
        {
            get => m_entity.StreamOrdinal;
            set => SetValue_(m_entity, item => item.StreamOrdinal, value, nameof(StreamOrdinal));
        }

        public ulong Id
        {
            get => m_entity.Id;
            set => SetValue_(m_entity, item => item.Id, value, nameof(Id));
        }

        public bool IsEntityEnabled
        {
            get => m_entity.IsEnabled;
            set
            {
                // The controller is called only when SetValue_ reports a change and the value did
                // not come from the directory. The flag is cleared either way, so it never
                // outlives one assignment.
                if (SetValue_(m_entity, item => item.IsEnabled, value, nameof(IsEntityEnabled)) && !m_isUpdatingFromDirectory)
                {
                    m_controller.UpdateDirectoryOnEntityEnabledChange(new List<IUnifiedAnalyticsEntityViewModel> { this });
                }
                m_isUpdatingFromDirectory = false;
            }
        }

        public bool HasError
        {
            get => m_entity.HasError;
            // Name is passed as well because its decorated text depends on HasError. IsStandby
            // below does the same.
            set => SetValue_(m_entity, item => item.HasError, value, nameof(HasError), nameof(Name));
        }

        public bool IsStandby
        {
            get => m_entity.IsStandby;
            set => SetValue_(m_entity, item => item.IsStandby, value, nameof(IsStandby), nameof(Name));
        }

        public bool IsCheckBoxEnabled
        {
            get => m_isCheckBoxEnabled;
            set => SetValue_(ref m_isCheckBoxEnabled, value, nameof(IsCheckBoxEnabled));
        }

        /// <summary>
        /// Returns 0 when the entity has no compute entry.
        /// </summary>
        public float Compute
        {
            get
            {
                if (m_entity.Resources.ContainsKey(ResourceType.Compute))
                {
                    return m_entity.Resources[ResourceType.Compute];
                }

                return 0;
            }
        }
        #endregion

        #region Methods

        public void Update(IUnifiedAnalyticsEntity entity, DirectoryUpdateType directoryUpdateType)
        {
            Update_(entity, directoryUpdateType);
        }

        public void UpdateCheckBoxEnabledStateAndResourcesIsOverCapacityProperty(bool hasAvailableSlots, bool canOnlyDisableDevice)
        {
            // Must run first, because IsCheckBoxEnabledBasedOnEntityLoad_ reads the over-capacity
            // flags set here.
            UpdateResourcesIsOverCapacity_();

            bool localIsCheckBoxEnabledBasedOnEntityLoad = hasAvailableSlots && IsCheckBoxEnabledBasedOnEntityLoad_();

            // When load allows a change but the device may only be disabled, the checkbox stays
            // usable only for an enabled entity, so the user can uncheck it but not check a
            // disabled one.
            if (localIsCheckBoxEnabledBasedOnEntityLoad && canOnlyDisableDevice)
            {
                IsCheckBoxEnabled = IsEntityEnabled;
            }
            else
            {
                IsCheckBoxEnabled = localIsCheckBoxEnabledBasedOnEntityLoad;
            }
        }

        /// <summary>
        /// Writes the entity directly instead of using the IsEntityEnabled setter, so no controller
        /// directory update is sent for each entity during a bulk enable or clear.
        /// </summary>
        public void UpdateEntityEnabledStateForEnableAllOrClearAll(bool value)
        {
            m_entity.IsEnabled = value;
            RaisePropertyChanged_(nameof(IsEntityEnabled));
        }

        /// <summary>
        /// Flips the current value rather than restoring a saved one, so it undoes exactly one
        /// earlier toggle. Calling it twice restores the failed state.
        /// </summary>
        public void RevertEntityEnabledStateOnDirectoryUpdateFailure()
        {
            m_entity.IsEnabled = !m_entity.IsEnabled;
            RaisePropertyChanged_(nameof(IsEntityEnabled));
        }

        public IUnifiedAnalyticsEntity GetEntity()
        {
            return m_entity;
        }

        public bool TryGetResourceValue(ResourceType resourceType, out float value)
        {
            return m_entity.Resources.TryGetValue(resourceType, out value);
        }

        public void Dispose()
        {
            Dispose_();
        }
        #endregion Methods
    }
}
