/*
 * Bindable model for one microphone device that holds the device's entity info and five parameter
 * proxies (name, gain, enabled, source type and record), each raising change notification through
 * SetValue_. The constructor subscribes to the catalog's EntityInfoChanged event for this device's
 * id, so later catalog updates replace EntityInfo. Dispose removes that subscription; until it is
 * called, the catalog's event keeps a reference to the item. RequiresCommit reports whether any
 * assigned proxy holds an uncommitted change.
 */
using System;
using System.Collections.ObjectModel;
using GuiClr.App;

namespace GuiClr.Setup
{
    public class MicrophoneItem : ProxyBase, IDisposable
    {
        private DeviceGid m_deviceGid;
        private IEntityInfo m_entityInfo;
        private GidIotaParameterProxy m_nameProxy;
        private GidIotaParameterProxy m_gainProxy;
        private GidIotaParameterProxy m_enabledProxy;
        private GidIotaParameterProxy m_sourceTypeProxy;
        private GidIotaParameterProxy m_recordProxy;
        private ISystemCatalog m_catalog;
        private ObservableCollection<Gid> m_checkedObjects = new ObservableCollection<Gid>();

        /// <summary>
        /// Uses the application-wide catalog; the other constructor lets a caller supply its own.
        /// </summary>
        public MicrophoneItem(IEntityInfo entityInfo) : this(entityInfo, GuiManager.Instance.SystemCatalog)
        {    
        }
       
        public MicrophoneItem(IEntityInfo entityInfo, ISystemCatalog systemCatalog)
        {
            m_entityInfo = entityInfo;
            // Id is taken once here and stays fixed, even when EntityInfo is later replaced.
            m_deviceGid = m_entityInfo.Id;
            m_catalog = systemCatalog;

            if (m_entityInfo != null)
            {
                // The subscription is keyed by this device's id, so OnEntityInfoChanged_ is
                // attached only under that id.
                m_catalog.EntityInfoChanged[m_entityInfo.Id] += OnEntityInfoChanged_;
            }
        }

        public void Dispose()
        {
            if (m_entityInfo != null)
            {
                // Detaches using the same id key as the constructor.
                m_catalog.EntityInfoChanged[m_entityInfo.Id] -= OnEntityInfoChanged_;
            }
        }
        
        public DeviceGid Id
        {
            get
            {
                return m_deviceGid;
            }
        }

        public GidIotaParameterProxy NameProxy
        {
            get
            {
                return m_nameProxy;
            }
            set
            {
                SetValue_(ref m_nameProxy, value, () => NameProxy);
            }
        }

        public GidIotaParameterProxy GainProxy
        {
            get
            {
                return m_gainProxy;
            }
            set
            {
                SetValue_(ref m_gainProxy, value, () => GainProxy);
            }
        }

        public GidIotaParameterProxy EnabledProxy
        {
            get
            {
                return m_enabledProxy;
            }
            set
            {
                SetValue_(ref m_enabledProxy, value, () => EnabledProxy);
            }
        }

        public GidIotaParameterProxy SourceTypeProxy
        {
            get
            {
                return m_sourceTypeProxy;
            }
            set
            {
                SetValue_(ref m_sourceTypeProxy, value, () => SourceTypeProxy);
            }
        }

        public GidIotaParameterProxy RecordProxy
        {
            get
            {
                return m_recordProxy;
            }
            set
            {
                SetValue_(ref m_recordProxy, value, () => RecordProxy);
            }
        }

        public IEntityInfo EntityInfo
        {
            get
            {
                return m_entityInfo;
            }

            set
            {
                SetValue_(ref m_entityInfo, value, () => EntityInfo);
            }
        }

        public ObservableCollection<Gid> CheckedObjects
        {

            get
            {
                return m_checkedObjects;

            }
            set
            {
                // Replacing the collection notifies bindings, while changes inside it are reported
                // by the ObservableCollection itself.
                SetValue_(ref m_checkedObjects, value, () => CheckedObjects);

            }
        }


        /// <summary>
        /// An unassigned proxy counts as unchanged. For example, with only GainProxy set and its
        /// NeedsCommit true, the result is true and the four null proxies are ignored.
        /// </summary>
        public bool RequiresCommit
        {
            get
            {
                return (m_nameProxy != null && m_nameProxy.NeedsCommit) ||
                       (m_gainProxy != null && m_gainProxy.NeedsCommit) ||
                       (m_enabledProxy != null && m_enabledProxy.NeedsCommit) ||
                       (m_sourceTypeProxy != null && m_sourceTypeProxy.NeedsCommit) ||
                       (m_recordProxy != null && m_recordProxy.NeedsCommit);
            }
        }

        void OnEntityInfoChanged_(IEntityInfo entityInfo)
        {
            // Goes through the EntityInfo setter so that bindings are notified of the new info.
            EntityInfo = entityInfo;
        }
    }
}
