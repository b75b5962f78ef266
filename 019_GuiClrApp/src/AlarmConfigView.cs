/*
 * Mirrors the alarm configuration entries of one cluster's "cfg" directory into a dictionary keyed
 * by AlarmGid. It opens a read-only directory view on the alarm path pattern and reacts to its
 * callbacks. Changed values are protobuf-decoded into AlarmConfig and stored, raising Added for
 * new ids and Updated for known ones. Deleted paths are turned back into ids from their last
 * segment and removed, raising Deleted. Dispose unhooks the handlers and disposes the directory
 * view.
 */
using EagleClr;
using GuiClr;
using GuiClr.Directory;
using GuiClr.Iotas;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class AlarmConfigView : IDisposable
    {
        /// <summary>
        /// Wildcard pattern covering every entry directly under the alarms folder.
        /// </summary>
        private const string k_alarmConfigPath = "/Setup/Alarms/*";
        private ReadOnlyDirectoryView m_directoryView;
        private static Logger ms_logger = new Logger("GuiClr.App.AlarmConfigView");

        public event AlarmConfigAddedHandler AlarmConfigAdded;

        public event AlarmConfigUpdatedHandler AlarmConfigUpdated;

        public event AlarmConfigDeletedHandler AlarmConfigDeleted;

        public AlarmConfigView(ClusterGid clusterGid)
        {
            this.ClusterGid = clusterGid;
            this.AlarmConfigs = new Dictionary<AlarmGid, AlarmConfig>();
            this.m_directoryView = new ReadOnlyDirectoryView(clusterGid, "cfg");
            // Handlers are attached before Open so no early value callback is missed.
            this.m_directoryView.ValueChanged += new ValueChangedHandler(this.OnAlarmConfigChanged_);
            this.m_directoryView.ValueDeleted += new ValueDeletedHandler(this.OnAlarmConfigDeleted_);
            List<string> alarmConfigPaths = new List<string> { k_alarmConfigPath };
            // An open failure is only logged; the dictionary then stays empty and no events are
            // raised.
            this.m_directoryView.Open(alarmConfigPaths, delegate (object view, EagleClr.Error error) {
                if (ErrorUtil.IsFailure(error))
                {
                    ms_logger.Warning(string.Format("Failed to open alarm config directory view: {0}", error), new object[0]);
                }
            });
        }

        public AlarmConfig GetAlarm(AlarmGid alarmGid)
        {
            AlarmConfig alarmConfig;
            if (this.AlarmConfigs.TryGetValue(alarmGid, out alarmConfig))
            {
                return alarmConfig;
            }
            return null;
        }

        private void OnAlarmConfigChanged_(string path, Iota value, bool bIsLastChange)
        {
            // Values of any other Iota type are ignored.
            if (value is IotaExtended)
            {
                AlarmConfigInfo result = null;
                try
                {
                    // A decode failure is logged and skipped, leaving any earlier config for that
                    // alarm in place.
                    result = Serializer.Deserialize<AlarmConfigInfo>((value as IotaExtended).Value);
                }
                catch (Exception exception)
                {
                    ms_logger.Error("Failed to deserialize alarm config from directory: " + exception.Message, new object[0]);
                    return;
                }
                if (result == null)
                {
                    ms_logger.Error("Failed to get alarm config from directory.", new object[0]);
                }
                else
                {
                    AlarmConfig item;
                    try
                    {
                        // Building can throw on a malformed alarm or camera id; that entry is then
                        // skipped.
                        item = new AlarmConfig(this.ClusterGid, result);
                    }
                    catch (Exception exception2)
                    {
                        ms_logger.Error("Deserialized alarm config contains invalid alarm gid or camera gid: " + exception2.Message, new object[0]);
                        return;
                    }
                    // The kind must be decided before the assignment below, because afterwards the
                    // key always exists.
                    ConfigChangeTypes types = this.AlarmConfigs.ContainsKey(item.AlarmGid) ? ConfigChangeTypes.Updated : ConfigChangeTypes.Added;
                    this.AlarmConfigs[item.AlarmGid] = item;
                    if (types == ConfigChangeTypes.Added)
                    {
                        AlarmConfigAddedHandler alarmConfigAdded = this.AlarmConfigAdded;
                        if (alarmConfigAdded != null)
                        {
                            alarmConfigAdded(item);
                        }
                    }
                    else if (types == ConfigChangeTypes.Updated)
                    {
                        AlarmConfigUpdatedHandler alarmConfigUpdated = this.AlarmConfigUpdated;
                        if (alarmConfigUpdated != null)
                        {
                            alarmConfigUpdated(item);
                        }
                    }
                }
            }
        }

        private void OnAlarmConfigDeleted_(string path, bool bIsLastValue)
        {
            Uuid uuid;
            // The id is the last path segment; for "/Setup/Alarms/X" the split ends with "X",
            // which must parse as a Uuid string.
            string[] source = path.Split(new char[] { '/' });
            string uuidString = source[source.Length - 1];
            try
            {
                uuid = Uuid.FromUuidString(uuidString);
            }
            catch (Exception exception)
            {
                ms_logger.Error("Invalid alarm uuid received on alarm config delete: " + exception.Message, new object[0]);
                return;
            }
            AlarmGid key = new AlarmGid(uuid, this.ClusterGid);
            // A delete for an id never stored logs a warning and raises no event.
            if (!this.AlarmConfigs.Remove(key))
            {
                ms_logger.Warning("Received unknown alarm config with Gid: " + key.ToString(), new object[0]);
            }
            else
            {
                AlarmConfigDeletedHandler alarmConfigDeleted = this.AlarmConfigDeleted;
                if (alarmConfigDeleted != null)
                {
                    alarmConfigDeleted(key);
                }
            }
        }

        public void Dispose()
        {
            this.m_directoryView.ValueChanged -= new ValueChangedHandler(this.OnAlarmConfigChanged_);
            this.m_directoryView.ValueDeleted -= new ValueDeletedHandler(this.OnAlarmConfigDeleted_);
            this.m_directoryView.Dispose();
        }

        public ClusterGid ClusterGid { get; private set; }

        public Dictionary<AlarmGid, AlarmConfig> AlarmConfigs { get; private set; }

        public delegate void AlarmConfigAddedHandler(AlarmConfig alarmConfig);

        public delegate void AlarmConfigDeletedHandler(AlarmGid alarmGid);

        public delegate void AlarmConfigUpdatedHandler(AlarmConfig alarmConfig);

        /// <summary>
        /// Distinguishes whether a decoded config was new or replaced an existing entry.
        /// </summary>
        private enum ConfigChangeTypes
        {
            Added,
            Updated
        }
    }
}
