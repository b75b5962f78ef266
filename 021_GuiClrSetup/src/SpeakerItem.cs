/*
 * Represents one catalog entity as a speaker entry, holding its device id, four parameter proxies
 * for name, volume, enabled and record, and a collection of checked gids. The constructor
 * subscribes to the catalog's EntityInfoChanged event for the entity's id, and Dispose removes
 * that handler, so Dispose must be called to detach the item from the catalog. Each catalog update
 * replaces EntityInfo through the same SetValue_ path the property setters use. RequiresCommit
 * combines the NeedsCommit state of the proxies that are set.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using GuiClr;
using GuiClr.App;

namespace GuiClr.Setup 
{
    public class SpeakerItem : GuiClr.ProxyBase, IDisposable
    {
        /// <summary>
        /// Uses the catalog from GuiManager.Instance, so this overload needs that singleton to be
        /// ready.
        /// </summary>
        public SpeakerItem(IEntityInfo entityInfo) : this(entityInfo, GuiManager.Instance.SystemCatalog)
        {
        }

        ObservableCollection<Gid> m_checkedObjects = new ObservableCollection<Gid>();

        public SpeakerItem(IEntityInfo entityInfo, ISystemCatalog systemCatalog)
        {
            m_entityInfo = entityInfo;
            // If the entity is null, the id stays null and no handler is attached.
            m_deviceGid = m_entityInfo?.Id;

            m_catalog = systemCatalog;

            if (null != m_entityInfo)
            {
                m_catalog.EntityInfoChanged[m_entityInfo.Id] += OnEntityInfoChanged_;
            }
        }

        /// <summary>
        /// Set once in the constructor and left unchanged when EntityInfo is later replaced.
        /// </summary>
        public DeviceGid Id
        {
            get { return m_deviceGid; }
        }

        public GidIotaParameterProxy NameProxy
        {
            set { base.SetValue_(ref m_nameProxy, value, () => this.NameProxy); }
            get { return m_nameProxy; }
        }

        public GidIotaParameterProxy VolumeProxy
        {
            set { base.SetValue_(ref m_volumeProxy, value, () => this.VolumeProxy); }
            get { return m_volumeProxy; }
        }
        public GidIotaParameterProxy EnabledProxy
        {
            set { base.SetValue_(ref m_enabledProxy, value, () => this.EnabledProxy); }
            get { return m_enabledProxy; }
        }
        public GidIotaParameterProxy RecordProxy
        {
            set { base.SetValue_(ref m_recordProxy, value, () => this.RecordProxy); }
            get { return m_recordProxy; }
        }

        public IEntityInfo EntityInfo
        {
            set { base.SetValue_(ref m_entityInfo, value, () => this.EntityInfo); }
            get { return m_entityInfo; }
        }

        public ObservableCollection<Gid> CheckedObjects
        {
            set { base.SetValue_(ref m_checkedObjects, value, () => this.CheckedObjects); }
            get { return m_checkedObjects; }
        }

        public bool RequiresCommit
        {
            get
            {
                // A proxy that was never set counts as having nothing to commit, so the result is
                // false when all four are null, and true when any one set proxy needs a commit.
                return (null != m_nameProxy && m_nameProxy.NeedsCommit) ||
                       (null != m_volumeProxy && m_volumeProxy.NeedsCommit) ||
                       (null != m_recordProxy && m_recordProxy.NeedsCommit) ||
                       (null != m_enabledProxy && m_enabledProxy.NeedsCommit);
            }
        }

        public void Dispose()
        {
            if (null != m_entityInfo)
            {
                // Skipped when there is no entity, which matches the constructor, where no handler
                // was attached in that case.
                m_catalog.EntityInfoChanged[m_entityInfo.Id] -= OnEntityInfoChanged_;
            }
        }

        void OnEntityInfoChanged_(IEntityInfo entityInfo)
        {
            // Assigns through the property rather than the field, so the change goes through
            // SetValue_.
            this.EntityInfo = entityInfo;
        }


        DeviceGid m_deviceGid;

        IEntityInfo m_entityInfo;

        GidIotaParameterProxy m_nameProxy;
        GidIotaParameterProxy m_volumeProxy;
        GidIotaParameterProxy m_enabledProxy;
        GidIotaParameterProxy m_recordProxy;

        ISystemCatalog m_catalog;
    }
}
