/*
 * Mirrors the analytics setup branch of a server's directory into feature and entity objects, and
 * writes stream Enabled flags back to it. A read-only view opened on the wildcard templates
 * reports changed and deleted values. Each changed path is split into service, feature, stream and
 * attribute parts, and the value is decoded by attribute. The factory builds a one-attribute
 * feature, which is buffered until the batch's last change and then handed to the controller.
 * Deletions are buffered the same way, deduplicated and sent one by one with the final one
 * flagged. Enabled changes from view models are queued by path and pushed through a writable view
 * in an open, submit, result-form and commit sequence, and every queued change is reverted if a
 * step fails.
 */
using System;
using EagleClr;
using System.Text;
using GuiClr.App;
using System.Linq;
using System.Collections.Generic;
using GuiClr.Iotas;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;
using GuiClr.Client.Forms;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    public class UnifiedAnalyticsDirectoryFacade : IUnifiedAnalyticsDirectoryFacade
    {
        static readonly Logger k_logger = new Logger("GuiClr.Setup.UnifiedAnalyticsServer" + "." + nameof(UnifiedAnalyticsDirectoryFacade));
        const string k_setup = "/Setup";
        const string k_setupNoSlash = "Setup";
        const string k_features = "Features";
        const string k_serverResources = "ServerResources";
        const string k_featureInfo = "FeatureInfo";
        const string k_streams = "Streams";
        const string k_available = "Available";
        const string k_availableSlots = "OpenSlots";
        const string k_entityEnabled = "Enabled";
        const string k_entityHasError = "HasError";
        const string k_entityIsStandby = "IsStandby";
        const string k_entityResources = "Resources";
        const string k_entityDescriptor = "Descriptor";
        const char k_splitter = '/';
        const char k_wildcard = '*';
        /// <summary>
        /// Number of wildcards in a stream-level template (feature, device, ordinal, attribute);
        /// CreateEntityEnabledDirectoryPath_ uses this count to pick the stream template over the
        /// two-wildcard feature template of the same service.
        /// </summary>
        const int k_numberOfWildcard = 4;

        /// <summary>
        /// Set by Open_ and nulled by CloseDirectoryView_; the methods that subscribe or close
        /// check it for null first.
        /// </summary>
        IReadOnlyDirectoryView m_directoryServerView;
        /// <summary>
        /// Stays null until Open; UpdateDirectoryOnEntityEnabledChange queues nothing while it is
        /// null, and both device id fallback and the writable view are built from it.
        /// </summary>
        ServerGid m_serverId;
        Action<object, Error> m_errorCallback;
        IUnifiedAnalyticsServerSetupDirectoryController m_controller;
        IUnifiedAnalyticsFactory m_factory;
        /// <summary>
        /// Eight templates, two per service: the feature template has wildcards for feature name
        /// and attribute, and the stream template has four, for feature, device, ordinal
        /// (optionally ordinal.id) and attribute. The list is both the subscription set passed to
        /// the read-only view and the pattern source for building Enabled paths. The Lpr entries
        /// put two segments after Setup, so their parsed service name is Lpr.
        /// </summary>
        readonly IList<string> m_directoryLocations = new List<string>
        {
            k_setup + k_splitter + "ExternalAnalytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_wildcard,
            k_setup + k_splitter + "ExternalAnalytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_streams + k_splitter + k_wildcard + k_splitter + k_wildcard + k_splitter + k_wildcard,

            k_setup + k_splitter + "Analytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_wildcard,
            k_setup + k_splitter + "Analytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_streams + k_splitter + k_wildcard + k_splitter + k_wildcard + k_splitter + k_wildcard,

            k_setup + k_splitter + "CloudAnalytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_wildcard,
            k_setup + k_splitter + "CloudAnalytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_streams + k_splitter + k_wildcard + k_splitter + k_wildcard + k_splitter + k_wildcard,

            k_setup + k_splitter + "Lpr" + k_splitter + "UnifiedAnalytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_wildcard,
            k_setup + k_splitter + "Lpr" + k_splitter + "UnifiedAnalytics" + k_splitter + k_features + k_splitter + k_wildcard + k_splitter + k_streams + k_splitter + k_wildcard + k_splitter + k_wildcard + k_splitter + k_wildcard
        };
        /// <summary>
        /// Enabled changes waiting to be written, keyed by their full directory path, so a second
        /// change to the same stream replaces the first; entries leave when the server returns a
        /// result for their path or when a failure reverts and clears them all.
        /// </summary>
        readonly Dictionary<string, IUnifiedAnalyticsEntityViewModel> m_pendingUpdates = new Dictionary<string, IUnifiedAnalyticsEntityViewModel>();
        /// <summary>
        /// Feature updates gathered across one change batch, flushed to the controller when a
        /// change flagged as last produces a feature.
        /// </summary>
        List<IUnifiedAnalyticsFeatureUpdate> m_featureValueChangeUpdates = new List<IUnifiedAnalyticsFeatureUpdate>();
        /// <summary>
        /// Entity removals gathered across one delete batch and flushed when the value flagged as
        /// last arrives.
        /// </summary>
        List<IUnifiedAnalyticsEntityRemove> m_featureValueDeleteUpdates = new List<IUnifiedAnalyticsEntityRemove>();

        /// <summary>
        /// Receives the merged submit results; its answer decides whether the write proceeds to
        /// commit or is reverted.
        /// </summary>
        readonly IResultForm m_resultForm;

        /// <summary>
        /// A null controller throws; a null factory or result form is replaced by the default
        /// implementation.
        /// </summary>
        public UnifiedAnalyticsDirectoryFacade(IUnifiedAnalyticsServerSetupDirectoryController controller,
                                               IUnifiedAnalyticsFactory factory,
                                               IResultForm resultForm)
        {
            m_controller = controller ?? throw new ArgumentException("Invalid argument provided for Unified Analytics Directory Facade creation.");
            m_factory = factory ?? new UnifiedAnalyticsFactory();
            m_resultForm = resultForm ?? new ResultForm();
        }
        /// <summary>
        /// Releases any earlier read-only view before taking the new server id and error callback,
        /// then subscribes the new view.
        /// </summary>
        void Open_(ServerGid serverId, Action<object, Error> errorCallback, IReadOnlyDirectoryView directoryView = null)
        {
            if (m_directoryServerView != null)
            {
                m_directoryServerView.Dispose();
            }

            m_serverId = serverId;
            m_errorCallback = errorCallback;

            // A supplied view is used as is; otherwise one is built for the server.
            m_directoryServerView = directoryView ?? new ReadOnlyDirectoryView(m_serverId);
            CreateDirectoryView_();
        }
        /// <summary>
        /// Handlers are attached before Open is called, so notifications the view raises once open
        /// reach them; the stored error callback is passed through to Open.
        /// </summary>
        void CreateDirectoryView_()
        {
            if (m_directoryServerView != null)
            {
                m_directoryServerView.ValueChanged += OnDirectoryValueChanged_;
                m_directoryServerView.ValueDeleted += OnDirectoryValueDeleted_;
                m_directoryServerView.Open(m_directoryLocations, m_errorCallback);
            }
        }
        /// <summary>
        /// Closes the view before detaching handlers and disposing it; nulling the field makes a
        /// second call do nothing.
        /// </summary>
        protected void CloseDirectoryView_()
        {
            if (m_directoryServerView != null)
            {
                m_directoryServerView.Close();
                m_directoryServerView.ValueChanged -= OnDirectoryValueChanged_;
                m_directoryServerView.ValueDeleted -= OnDirectoryValueDeleted_;
                m_directoryServerView.Dispose();
                m_directoryServerView = null;
            }
        }
        /// <summary>
        /// Handles one changed value. Example: /Setup/Analytics/Features/F1/Available with a
        /// boolean value splits into Setup, Analytics, Features, F1, Available and yields feature
        /// F1 of service Analytics with only isAvailable set and update type IsAvailableChanged.
        /// The update type starts as None and is overwritten by whichever decoder recognizes the
        /// value.
        /// </summary>
        void OnDirectoryValueChanged_(string path, Iota value, bool isLastChange)
        {
            // Paths outside the setup branch are ignored.
            if (!path.StartsWith(k_setup))
            {
                return;
            }

            // RemoveEmptyEntries drops the empty element the leading slash would produce, so Setup
            // is the first entry.
            var directoryPathArray = path.Split(new[] { k_splitter }, StringSplitOptions.RemoveEmptyEntries);

            var directoryUpdateType = DirectoryUpdateType.None;
            var featureUpdate = GetFeatureOnDirectoryValueChange_(value, directoryPathArray, ref directoryUpdateType);
            if (featureUpdate != null)
            {
                m_featureValueChangeUpdates.Add(new UnifiedAnalyticsFeatureUpdate(featureUpdate, directoryUpdateType));

                // The whole buffer goes to the controller in one call and is then cleared. The
                // flush happens only when the last change itself produced a feature; otherwise
                // earlier buffered updates stay for a later batch.
                if (isLastChange)
                {
                    m_controller?.AddFeatureInfo(m_featureValueChangeUpdates);
                    m_featureValueChangeUpdates.Clear();
                }
            }
        }
        /// <summary>
        /// Returns the segment right after Setup, or an empty string when Setup is absent or last;
        /// for the Lpr templates this is Lpr, not UnifiedAnalytics.
        /// </summary>
        string GetServiceName_(string[] directoryPathArray)
        {
            var servicePathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_setupNoSlash));
            if (servicePathNameIndex >= 0 &&
                servicePathNameIndex + 1 < directoryPathArray.Length)
            {
                return directoryPathArray[servicePathNameIndex + 1];
            }

            return "";
        }
        /// <summary>
        /// Returns the segment after Features, which is the feature name in every template, or
        /// empty when there is none.
        /// </summary>
        string GetFeatureName_(string[] directoryPathArray)
        {
            var featurePathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_features));
            if (featurePathNameIndex >= 0 &&
                featurePathNameIndex + 1 < directoryPathArray.Length)
            {
                return directoryPathArray[featurePathNameIndex + 1];
            }

            return "";
        }
        /// <summary>
        /// Only a path that ends exactly two segments after Features counts as a feature-level
        /// attribute, as in Features/F1/OpenSlots. A stream path is longer and gives an empty
        /// string, and a bare Features/F1/Streams is excluded explicitly.
        /// </summary>
        string GetFeatureAttribute_(string[] directoryPathArray)
        {
            var featurePathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_features));
            if (featurePathNameIndex >= 0 &&
                featurePathNameIndex + 2 == directoryPathArray.Length - 1)
            {
                var streamAttribute = directoryPathArray[featurePathNameIndex + 2];
                return streamAttribute != k_streams ? streamAttribute : "";
            }

            return "";
        }
        /// <summary>
        /// Returns the segment after Streams, the device part of a stream path.
        /// </summary>
        string GetStreamDevice_(string[] directoryPathArray)
        {
            var streamPathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_streams));
            if (streamPathNameIndex >= 0 &&
                streamPathNameIndex + 1 < directoryPathArray.Length)
            {
                return directoryPathArray[streamPathNameIndex + 1];
            }

            return "";
        }
        /// <summary>
        /// The segment two after Streams has the form ordinal or ordinal.id; for 0.5 this returns 0
        /// and for 3 it returns 3. Empty pieces from splitting on dots are dropped.
        /// </summary>
        string GetStreamOrdinal_(string[] directoryPathArray)
        {
            var streamPathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_streams));
            if (streamPathNameIndex >= 0 &&
                streamPathNameIndex + 2 < directoryPathArray.Length)
            {
                var streamPathNameEntries = directoryPathArray[streamPathNameIndex + 2].Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (streamPathNameEntries.Length == 0)
                {
                    return "";
                }

                return streamPathNameEntries[0];
            }

            return "";
        }
        /// <summary>
        /// Returns the part after the first dot of the ordinal segment, 5 for 0.5, or empty when
        /// the segment has no id part.
        /// </summary>
        string GetStreamId_(string[] directoryPathArray)
        {
            var streamPathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_streams));
            if (streamPathNameIndex >= 0 &&
                streamPathNameIndex + 2 < directoryPathArray.Length)
            {
                var streamPathNameEntries = directoryPathArray[streamPathNameIndex + 2].Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (streamPathNameEntries.Length < 2)
                {
                    return "";
                }

                return streamPathNameEntries[1];
            }

            return "";
        }
        /// <summary>
        /// An empty id, or one that does not parse as an unsigned 64-bit number, becomes 0, the
        /// value CreateEntityEnabledDirectoryPath_ treats as no id; parse failures are logged.
        /// </summary>
        ulong ConvertStreamId_(string idEntry)
        {
            if (string.IsNullOrEmpty(idEntry))
            {
                return 0;
            }

            try
            {
                return Convert.ToUInt64(idEntry);
            }
            catch (Exception e)
            {
                k_logger.Error($"Failed to convert stream id: {e.Message}");
                return 0;
            }
        }
        /// <summary>
        /// Returns the segment three after Streams, the stream attribute such as Enabled or
        /// HasError.
        /// </summary>
        string GetStreamAttribute_(string[] directoryPathArray)
        {
            var streamPathNameIndex = Array.FindIndex(directoryPathArray, elem => elem.Equals(k_streams));
            if (streamPathNameIndex >= 0 &&
                streamPathNameIndex + 3 < directoryPathArray.Length)
            {
                return directoryPathArray[streamPathNameIndex + 3];
            }

            return "";
        }

        /// <summary>
        /// Builds a feature carrying only the attribute named by the path; all other fields keep
        /// their defaults, and the update type tells the controller which one is meaningful.
        /// Returns null when the path lacks a service or feature name, when the factory is null, or
        /// when the factory rejects the arguments.
        /// </summary>
        IUnifiedAnalyticsFeature GetFeatureOnDirectoryValueChange_(Iota value, string[] directoryPathArray, ref DirectoryUpdateType directoryUpdateType)
        {
            if (directoryPathArray == null)
            {
                return null;
            }

            IUnifiedAnalyticsFeature result = null;

            var serviceName = GetServiceName_(directoryPathArray);
            var featureName = GetFeatureName_(directoryPathArray);
            if (string.IsNullOrEmpty(serviceName) ||
                string.IsNullOrEmpty(featureName))
            {
                return null;
            }

            var resources = new Dictionary<ResourceType, float>();
            var entities = new Dictionary<DeviceGid, List<IUnifiedAnalyticsEntity>>();

            var featureType = FeatureType.Unknown;
            var slotAllocationMethod = SlotAllocationMethod.Unknown;
            var overCapacityAllowed = false;
            var isAvailable = false;
            var availableSlots = 0;
            // Unrecognized attributes, including stream paths where this is empty, leave every
            // feature field at its default and the update type unchanged.
            switch (GetFeatureAttribute_(directoryPathArray))
            {
                case k_available:
                    isAvailable = GetFeatureIsAvailableValueOnDirectoryChange_(value, ref directoryUpdateType);
                    break;
                case k_availableSlots:
                    availableSlots = GetFeatureAvailableSlotsValueOnDirectoryChange_(value, ref directoryUpdateType);
                    break;
                case k_serverResources:
                    resources = GetFeatureResourcesOnDirectoryValueChange_(value, ref directoryUpdateType);
                    break;
                case k_featureInfo:
                    GetFeatureInfoOnDirectoryValueChange_(value, ref featureType, ref slotAllocationMethod, ref overCapacityAllowed, ref directoryUpdateType);
                    break;
            }

            // For stream paths the entity decoder runs after the feature switch and can overwrite
            // the update type, so a stream attribute change is reported as an entity change;
            // feature-level paths have no Streams segment and yield no entity.
            var entity = GetEntityOnDirectoryValueChange_(value, directoryPathArray, featureName, serviceName, ref directoryUpdateType);
            if (entity != null)
            {
                var entityList = new List<IUnifiedAnalyticsEntity>();
                entityList.Add(entity);
                // The entities map holds at most this one entity, keyed by its device.
                entities.Add(entity.DeviceId, entityList);
            }

            try
            {
                result = m_factory?.CreateFeature(featureName,
                                                  serviceName,
                                                  isAvailable,
                                                  availableSlots,
                                                  slotAllocationMethod,
                                                  featureType,
                                                  overCapacityAllowed,
                                                  resources,
                                                  entities);
            }
            catch (ArgumentException e)
            {
                k_logger.Error($"Error: {e.Message}");
            }

            return result;
        }
        /// <summary>
        /// Prefers the id of a camera in the system catalog whose device id string matches the path
        /// segment; if none matches, an id is built from the string and the current server id. The
        /// fallback is constructed even when a camera matches, since it is the argument to
        /// DefaultIfEmpty.
        /// </summary>
        DeviceGid GetDeviceGid_(string entityId)
        {
            return ((GuiManagerBase)GuiManager.Instance).SystemCatalog.Entities.OfType<IEntityInfoCamera>()
                                                                               .Where(ei => ei.Id.DeviceIdString == entityId)
                                                                               .Select(ei => ei.Id)
                                                                               .DefaultIfEmpty(DeviceGid.DeviceGidFromString(entityId, m_serverId))
                                                                               .FirstOrDefault();
        }
        /// <summary>
        /// Builds an entity only when the path has both a device and an ordinal under Streams, and
        /// the ordinal must parse as an int. Example: Streams/abc/0.5/HasError with a true value
        /// gives device abc, ordinal 0, stream id 5, hasError true and type EntityHasErrorChanged.
        /// </summary>
        IUnifiedAnalyticsEntity GetEntityOnDirectoryValueChange_(Iota value, string[] directoryPathArray, string featureDirectoryPathName, string serviceName, ref DirectoryUpdateType directoryUpdateType)
        {
            IUnifiedAnalyticsEntity result = null;

            var streamDevice = GetStreamDevice_(directoryPathArray);
            var streamOrdinal = GetStreamOrdinal_(directoryPathArray);
            if (directoryPathArray != null &&
                !string.IsNullOrEmpty(streamDevice) &&
                !string.IsNullOrEmpty(streamOrdinal))
            {
                var deviceId = GetDeviceGid_(streamDevice);
                var ordinal = Convert.ToInt32(streamOrdinal);
                var streamId = ConvertStreamId_(GetStreamId_(directoryPathArray));
                var entityEnabled = false;
                var hasError = false;
                var entityIsStandBy = false;
                var entityResources = new Dictionary<ResourceType, float>();
                var entityDescriptor = "";
                switch (GetStreamAttribute_(directoryPathArray))
                {
                    case k_entityEnabled:
                        entityEnabled = GetEntityEnabledValueOnDirectoryValueChange_(value, ref directoryUpdateType);
                        break;
                    case k_entityHasError:
                        hasError = GetEntityHasErrorValueOnDirectoryValueChange_(value, ref directoryUpdateType);
                        break;
                    case k_entityResources:
                        entityResources = GetEntityResourcesOnDirectoryValueChange_(value, ref directoryUpdateType);
                        break;
                    case k_entityIsStandby:
                        entityIsStandBy = GetEntityIsStandbyValueOnDirectoryValueChange_(value, ref directoryUpdateType);
                        break;
                    case k_entityDescriptor:
                        entityDescriptor = GetEntityDescriptorValueOnDirectoryValueChange_(value, ref directoryUpdateType);
                        break;
                }

                try
                {
                    result = m_factory?.CreateEntity(deviceId, 
                                                     ordinal, 
                                                     streamId, 
                                                     entityDescriptor, 
                                                     entityEnabled, 
                                                     hasError, 
                                                     entityIsStandBy, 
                                                     entityResources, 
                                                     featureDirectoryPathName, 
                                                     serviceName);
                }
                catch (ArgumentException e)
                {
                    // A rejected entity resets the update type to None, discarding whatever change
                    // kind the decoder above had set.
                    directoryUpdateType = DirectoryUpdateType.None;
                    k_logger.Error($"Error: {e.Message}");
                }
            }

            return result;
        }
        /// <summary>
        /// Each decoder below checks the value's iota type. On a match it records its change kind
        /// and returns the value; otherwise it returns a default and leaves the update type as it
        /// was.
        /// </summary>
        int GetFeatureAvailableSlotsValueOnDirectoryChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            int result = 0;

            if (value is IotaS32 numValue)
            {
                result = numValue.Value;
                directoryUpdateType = DirectoryUpdateType.AvailableSlotsChanged;
            }

            return result;
        }
        bool GetFeatureIsAvailableValueOnDirectoryChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            bool result = false;

            if (value is IotaBool boolValue)
            {
                directoryUpdateType = DirectoryUpdateType.IsAvailableChanged;
                result = boolValue.Value;
            }

            return result;
        }
        bool GetEntityHasErrorValueOnDirectoryValueChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            bool result = false;

            if (value is IotaBool boolValue)
            {
                directoryUpdateType = DirectoryUpdateType.EntityHasErrorChanged;
                result = boolValue.Value;
            }

            return result;
        }
        bool GetEntityIsStandbyValueOnDirectoryValueChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            bool result = false;

            if (value is IotaBool boolValue)
            {
                directoryUpdateType = DirectoryUpdateType.EntityIsStandbyChanged;
                result = boolValue.Value;
            }

            return result;
        }
        bool GetEntityEnabledValueOnDirectoryValueChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            bool result = false;

            if (value is IotaBool boolValue)
            {
                directoryUpdateType = DirectoryUpdateType.EntityIsEnabledChanged;
                result = boolValue.Value;
            }

            return result;
        }
        string GetEntityDescriptorValueOnDirectoryValueChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            string result = "";

            if (value is IotaString stringValue)
            {
                directoryUpdateType = DirectoryUpdateType.EntityDescriptorChanged;
                result = stringValue.Value;
            }

            return result;
        }
        /// <summary>
        /// Decodes a serialized feature info message into type, slot allocation method and
        /// over-capacity flag; when deserialization yields null, nothing is set, including the
        /// update type.
        /// </summary>
        void GetFeatureInfoOnDirectoryValueChange_(Iota value,
                                                   ref FeatureType featureType,
                                                   ref SlotAllocationMethod slotAllocationMethod,
                                                   ref bool overCapacityAllowed,
                                                   ref DirectoryUpdateType directoryUpdateType)
        {
            if (value is IotaExtended extended)
            {
                var analyticsFeatureInfo = Serializer.Deserialize<Helpers.Proto.AnalyticsFeatureInfo>(extended.Value);
                if (analyticsFeatureInfo != null)
                {
                    featureType = analyticsFeatureInfo.Type;
                    slotAllocationMethod = analyticsFeatureInfo.SlotAllocationMethod;
                    overCapacityAllowed = analyticsFeatureInfo.OvercapacityAllowed;
                    directoryUpdateType = DirectoryUpdateType.FeatureInfoChanged;
                }
            }
        }
        /// <summary>
        /// The update type is set as soon as the value is extended, before decoding; if
        /// deserialization yields null, the returned map is null rather than empty.
        /// </summary>
        Dictionary<ResourceType, float> GetFeatureResourcesOnDirectoryValueChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            var result = new Dictionary<ResourceType, float>();

            if (value is IotaExtended extendedValue)
            {
                directoryUpdateType = DirectoryUpdateType.ResourcesChanged;
                result = Serializer.Deserialize<Helpers.Proto.AnalyticsResources>(extendedValue.Value)?.ToDictionary();
            }

            return result;
        }
        /// <summary>
        /// Same decoding as the feature resources, reported as an entity resources change.
        /// </summary>
        Dictionary<ResourceType, float> GetEntityResourcesOnDirectoryValueChange_(Iota value, ref DirectoryUpdateType directoryUpdateType)
        {
            var result = new Dictionary<ResourceType, float>();

            if (value is IotaExtended extendedValue)
            {
                directoryUpdateType = DirectoryUpdateType.EntityResourcesChanged;
                result = Serializer.Deserialize<Helpers.Proto.AnalyticsResources>(extendedValue.Value)?.ToDictionary();
            }

            return result;
        }
        /// <summary>
        /// Handles one deleted value and queues a removal keyed by feature, device, ordinal and
        /// stream id; on the last value of the batch the queue is deduplicated and sent.
        /// </summary>
        void OnDirectoryValueDeleted_(string path, bool isLastValue)
        {
            if (!path.StartsWith(k_setup))
            {
                return;
            }

            var directoryPathArray = path.Split(new[] { k_splitter }, StringSplitOptions.RemoveEmptyEntries);
            var featureName = GetFeatureName_(directoryPathArray);
            if (string.IsNullOrEmpty(featureName))
            {
                return;
            }
            var streamDevice = GetStreamDevice_(directoryPathArray);
            var featureAttribute = GetFeatureAttribute_(directoryPathArray);
            var streamOrdinal = GetStreamOrdinal_(directoryPathArray);
            var streamId = GetStreamId_(directoryPathArray);

            DeviceGid deviceId = null;
            // Only paths with an ordinal segment under Streams pass this check, so deletions of
            // feature-level attributes are logged as invalid and dropped.
            if ((string.IsNullOrEmpty(streamDevice) && string.IsNullOrEmpty(featureAttribute)) || string.IsNullOrEmpty(streamOrdinal))
            {
                k_logger.Error($"Invalid path: {path}");
                return;
            }

            if (!string.IsNullOrEmpty(streamDevice))
            {
                deviceId = GetDeviceGid_(streamDevice);
            }

            // A non-numeric ordinal segment makes this conversion throw; the stream id instead
            // falls back to 0 through ConvertStreamId_.
            var ordinal = Convert.ToInt32(streamOrdinal);
            var id = ConvertStreamId_(streamId);

            m_featureValueDeleteUpdates.Add(new UnifiedAnalyticsEntityRemove(featureName, deviceId, ordinal, id));

            if (isLastValue)
            {
                // Several deleted attributes of one stream, such as Enabled and HasError, collapse
                // into one removal; anonymous-type keys compare member by member, and each group
                // keeps its first queued item, in first-seen order.
                var updates = m_featureValueDeleteUpdates.GroupBy(item => new { item.FeatureDirectoryPathName,
                                                                                item.DeviceId,
                                                                                item.StreamOrdinal,
                                                                                item.Id }, 
                                                                  (key, group) => group.First());
                // Only the last deduplicated removal is flagged, marking the end of the batch for
                // the controller.
                updates.Last().IsLastRemoveFromDirectory = true;
                foreach (var update in updates)
                {
                    m_controller?.RemoveFeatureEntityInfo(update);
                }
                m_featureValueDeleteUpdates.Clear();
            }
        }
        /// <summary>
        /// Builds the Enabled path for an entity from the first four-wildcard template of its
        /// service. Example: service Analytics, feature F1, device abc, ordinal 0 and id 5 give
        /// /Setup/Analytics/Features/F1/Streams/abc/0.5/Enabled; with id 0 the ordinal segment is
        /// just 0.
        /// </summary>
        string CreateEntityEnabledDirectoryPath_(IUnifiedAnalyticsEntity entity)
        {
            string[] result = null;

            foreach (var path in m_directoryLocations)
            {
                var pathNameEntries = path.Split(new[] { k_splitter }, StringSplitOptions.RemoveEmptyEntries);
                if ((Array.FindAll(pathNameEntries, elem => elem.Equals(k_wildcard.ToString()))).Length == k_numberOfWildcard &&
                    entity.ServiceName.Equals(GetServiceName_(pathNameEntries)))
                {
                    result = pathNameEntries;
                    break;
                }
            }

            // With no matching template the path is assembled directly, and its ordinal segment
            // never carries the stream id.
            if (result == null)
            {
                k_logger.Error($"Failed to find template path in directory locations, falling back to old build pattern");
                return new System.Text.StringBuilder(k_setup + k_splitter + entity.ServiceName + k_splitter + k_features + k_splitter + entity.ParentFeatureDirectoryPathName + k_splitter)
                       .Append($"{k_streams}{k_splitter}{entity.DeviceId.DeviceIdString}{k_splitter}{entity.StreamOrdinal}{k_splitter}{k_entityEnabled}").ToString();
            }

            // Values for the first three wildcards in order: feature name, device id string, and
            // ordinal with the id appended only when the id is non-zero.
            var parentDirectoryPaths = new string[] { entity.ParentFeatureDirectoryPathName,
                                                      entity.DeviceId.DeviceIdString,
                                                      entity.Id != 0 ? $"{entity.StreamOrdinal}.{entity.Id}" : $"{entity.StreamOrdinal}" };
            
            var parentDirectoryPathNames = parentDirectoryPaths;
            var stringBuilder = new StringBuilder();
            var parentDirectoryPathIndex = 0;
            foreach (var pathName in result)
            {
                // The service segment is copied from the entity. Every segment is written with a
                // leading slash, which gives the result its leading slash before Setup.
                if (pathName.Equals(entity.ServiceName))
                {
                    stringBuilder.Append("/");
                    stringBuilder.Append(entity.ServiceName);
                    continue;
                }
                if (pathName.Equals(k_wildcard.ToString()))
                {
                    // The fourth wildcard is the attribute slot and becomes Enabled; a later
                    // wildcard would be skipped, though the four-wildcard templates have none.
                    if (parentDirectoryPathIndex < parentDirectoryPathNames.Length)
                    {
                        stringBuilder.Append("/");
                        stringBuilder.Append(parentDirectoryPathNames[parentDirectoryPathIndex]);
                    }
                    else if (parentDirectoryPathIndex == parentDirectoryPathNames.Length)
                    {
                        stringBuilder.Append("/");
                        stringBuilder.Append(k_entityEnabled);
                    }

                    ++parentDirectoryPathIndex;
                    continue;
                }

                stringBuilder.Append("/");
                stringBuilder.Append(pathName);
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Writes the queued Enabled values through a writable view, using a new one for the server
        /// when none is given. The steps run as nested callbacks: open on every queued path,
        /// submit, run the result form on the merged results, commit. Any failure, a declined
        /// result form or a synchronous exception reverts and clears the whole queue.
        /// </summary>
        void SendDeviceUpdate_(IDirectoryView directoryView = null)
        {
            try
            {
                if (m_pendingUpdates.Any())
                {
                    if (directoryView == null)
                    {
                        directoryView = new DirectoryView(m_serverId);
                    }

                    // Busy stays set for the whole exchange and goes back to Waiting only when the
                    // queue is empty after a commit, or through the cleanup.
                    m_controller?.SetSetupDataSourceState(SetupDataSourceState.Busy);

                    var firstPair = m_pendingUpdates.FirstOrDefault();
                    var isEnabledIota = new IotaBool(firstPair.Value.IsEntityEnabled);
                    directoryView.SetValue(firstPair.Key, isEnabledIota);

                    directoryView.Open(m_pendingUpdates.Keys.ToArray(), 
                                       (thisOpenView, openError) => 
                    {
                        if (ErrorUtil.IsFailure(openError))
                        {
                            CleanupOnSendDeviceUpdateError_(directoryView);
                            return;
                        }

                        directoryView.Submit(result => 
                        {
                            if (ErrorUtil.IsFailure(result.Error))
                            {
                                CleanupOnSendDeviceUpdateError_(directoryView);
                                return;
                            }

                            // Results for all paths are merged so the result form runs once per
                            // submit; a false answer from it is handled like a failure.
                            Result aggregateResult = new Result();

                            var resultValues = result.Results.Select(r => r.Value);
                            foreach (var resultValue in resultValues)
                            {
                                aggregateResult.AddResults(resultValue);
                            }

                            var resultFormResponse = m_resultForm.Run(aggregateResult);
                            if (!resultFormResponse)
                            {
                                CleanupOnSendDeviceUpdateError_(directoryView);
                                return;
                            }

                            // Each path with a returned result is reported to the controller and
                            // dropped from the queue before committing.
                            foreach (var pair in result.Results)
                            {
                                m_controller?.RaiseCommitDone(pair.Key, pair.Value);
                                m_pendingUpdates.Remove(m_pendingUpdates.Keys.First(key => key == pair.Key));
                            }
                            
                            directoryView.Commit(commitResult => 
                            {
                                if (ErrorUtil.IsFailure(commitResult.Error))
                                {
                                    CleanupOnSendDeviceUpdateError_(directoryView);
                                    return;
                                }

                                directoryView.Dispose();

                                // Entries still queued, including ones added while this exchange
                                // was running, are sent in a fresh round with a new view built for
                                // the server.
                                if (m_pendingUpdates.Any())
                                {
                                    SendDeviceUpdate_();
                                    return;
                                }
                                
                                m_controller?.SetSetupDataSourceState(SetupDataSourceState.Waiting);
                            });
                        });
                    });
                }
            }
            catch (Exception)
            {
                CleanupOnSendDeviceUpdateError_(directoryView);
            }
        }
        /// <summary>
        /// Disposes the view, asks every queued view model to revert its enabled state, empties the
        /// queue and returns the data source state to Waiting.
        /// </summary>
        void CleanupOnSendDeviceUpdateError_(IDirectoryView directoryView)
        {
            directoryView?.Dispose();
            directoryView = null;
            if (m_pendingUpdates != null)
            {
                foreach (var pendingPair in m_pendingUpdates)
                {
                    pendingPair.Value?.RevertEntityEnabledStateOnDirectoryUpdateFailure();
                }
                m_pendingUpdates.Clear();
            }

            m_controller?.SetSetupDataSourceState(SetupDataSourceState.Waiting);
            k_logger.Info($"Reverting entity enabled states due to error");
        }

        public void Open(ServerGid serverId, Action<object, Error> errorCallback, IReadOnlyDirectoryView directoryView = null)
        {
            Open_(serverId, errorCallback, directoryView);
        }
        /// <summary>
        /// Each entity's Enabled path becomes the queue key, so a repeated entity replaces its
        /// earlier entry; nothing is queued or sent before Open has set a server id.
        /// </summary>
        public void UpdateDirectoryOnEntityEnabledChange(IEnumerable<IUnifiedAnalyticsEntityViewModel> entityViewModels, IDirectoryView directoryView = null)
        {
            if ((Gid)m_serverId != null)
            {
                foreach (var entityViewModel in entityViewModels)
                {
                    var updatePath = CreateEntityEnabledDirectoryPath_(entityViewModel.GetEntity());
                    m_pendingUpdates[updatePath] = entityViewModel;
                }
                SendDeviceUpdate_(directoryView);
            }
        }
        /// <summary>
        /// Clears all buffers, closes the read-only view and drops the factory, callback and
        /// controller; the null-conditional calls elsewhere then do nothing, and features built
        /// afterwards come out null.
        /// </summary>
        public void Dispose()
        {
            m_pendingUpdates.Clear();
            m_featureValueChangeUpdates.Clear();
            m_featureValueDeleteUpdates.Clear();

            CloseDirectoryView_();
            m_factory = null;

            m_errorCallback = null;
            m_controller = null;
        }
    }
}
