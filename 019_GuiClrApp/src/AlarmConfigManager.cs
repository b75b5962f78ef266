/*
 * Keeps one AlarmConfigView for each cluster whose access state is open and re-raises the views'
 * per-alarm events as list events. Opening a cluster creates and subscribes a view, then reports
 * the configs it already holds as added. Closing removes the view, reports its alarm ids as
 * removed, then unsubscribes and disposes it. Queries read across all open views, and GetAlarm
 * selects the view by the alarm's cluster.
 */
using EagleClr;
using GuiClr;
using GuiClr.Directory;
using GuiClr.Iotas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class AlarmConfigManager : IAlarmConfigManager, IDisposable
    {
        /// <summary>
        /// Holds only clusters currently open, keyed by cluster id.
        /// </summary>
        private Dictionary<ClusterGid, AlarmConfigView> m_clusterAlarmConfigs;
        private static Logger ms_logger = new Logger("GuiClr.App.AlarmConfigManager");

        public event AlarmConfigListAddedHandler AlarmConfigListAdded;

        public event AlarmConfigListUpdatedHandler AlarmConfigListUpdated;

        public event AlarmConfigListRemovedHandler AlarmConfigListRemoved;

        internal AlarmConfigManager()
        {
            this.m_clusterAlarmConfigs = new Dictionary<ClusterGid, AlarmConfigView>();
            GuiManager.Instance.LoginManager.AccessStateChanged += new AccessStateHandler(this.OnAccessStateChanged_);
        }

        public void Dispose()
        {
            GuiManager.Instance.LoginManager.AccessStateChanged -= new AccessStateHandler(this.OnAccessStateChanged_);
            foreach (AlarmConfigView view in this.m_clusterAlarmConfigs.Values)
            {
                view.Dispose();
            }
        }

        public IEnumerable<IAlarmConfig> GetAllAlarmConfigs()
        {
            // Flattens every open view's configs into a new list, so later changes do not alter
            // the returned sequence.
            return (from cfgView in this.m_clusterAlarmConfigs.Values
                    from cfg in cfgView.AlarmConfigs.Values
                    select cfg).ToList<AlarmConfig>();
        }

        public IAlarmConfig GetAlarm(AlarmGid alarmGid)
        {
            AlarmConfigView view;
            // An alarm whose cluster is not open yields null.
            if (this.m_clusterAlarmConfigs.TryGetValue(alarmGid.ToClusterGid, out view))
            {
                return view.GetAlarm(alarmGid);
            }
            return null;
        }

        private void OnAccessStateChanged_(ClusterGid clusterGid, bool bIsOpen)
        {
            ms_logger.Debug("Access view for cluster " + clusterGid.ToString() + ": " + (bIsOpen ? "Opened" : "Closed"), new object[0]);
            AlarmConfigView view=null;
            // A repeated open for a known cluster is only logged, which avoids a duplicate
            // Dictionary.Add throwing.
            if ((this.m_clusterAlarmConfigs.TryGetValue(clusterGid,out view) && bIsOpen))
            {
                ms_logger.Debug("Access view for cluster " + clusterGid.ToString() + " is already Open", new object[0]);
            }
            else if (bIsOpen)
            {
                AlarmConfigView item = new AlarmConfigView(clusterGid);
                this.m_clusterAlarmConfigs.Add(clusterGid, item);
                item.AlarmConfigAdded += new AlarmConfigView.AlarmConfigAddedHandler(this.OnAlarmConfigAdded_);
                item.AlarmConfigUpdated += new AlarmConfigView.AlarmConfigUpdatedHandler(this.OnAlarmConfigUpdated_);
                item.AlarmConfigDeleted += new AlarmConfigView.AlarmConfigDeletedHandler(this.OnAlarmConfigDeleted_);
                AlarmConfigListAddedHandler alarmConfigListAdded = this.AlarmConfigListAdded;
                if (alarmConfigListAdded != null)
                {
                    // Reports whatever the new view holds right now, which may be empty; entries
                    // loaded later arrive through OnAlarmConfigAdded_.
                    alarmConfigListAdded(item.AlarmConfigs.Values.ToList<AlarmConfig>());
                }
            }
            else if (this.m_clusterAlarmConfigs.Remove(clusterGid))
            {
                view.AlarmConfigAdded -= new AlarmConfigView.AlarmConfigAddedHandler(this.OnAlarmConfigAdded_);
                view.AlarmConfigUpdated -= new AlarmConfigView.AlarmConfigUpdatedHandler(this.OnAlarmConfigUpdated_);
                view.AlarmConfigDeleted -= new AlarmConfigView.AlarmConfigDeletedHandler(this.OnAlarmConfigDeleted_);
                AlarmConfigListRemovedHandler alarmConfigListRemoved = this.AlarmConfigListRemoved;
                if (alarmConfigListRemoved != null)
                {
                    // Ids are read before Dispose so listeners learn every alarm of the closed
                    // cluster.
                    alarmConfigListRemoved(view.AlarmConfigs.Keys.ToList<AlarmGid>());
                }
                view.Dispose();
            }
        }

        /// <summary>
        /// Forwards a single view change as a one-item list, matching the shape of the bulk events.
        /// </summary>
        private void OnAlarmConfigAdded_(AlarmConfig alarmConfig)
        {
            AlarmConfigListAddedHandler alarmConfigListAdded = this.AlarmConfigListAdded;
            if (alarmConfigListAdded != null)
            {
                alarmConfigListAdded(new List<AlarmConfig> { alarmConfig });
            }
        }

        private void OnAlarmConfigUpdated_(AlarmConfig alarmConfig)
        {
            AlarmConfigListUpdatedHandler alarmConfigListUpdated = this.AlarmConfigListUpdated;
            if (alarmConfigListUpdated != null)
            {
                alarmConfigListUpdated(new List<AlarmConfig> { alarmConfig });
            }
        }

        private void OnAlarmConfigDeleted_(AlarmGid alarmGid)
        {
            AlarmConfigListRemovedHandler alarmConfigListRemoved = this.AlarmConfigListRemoved;
            if (alarmConfigListRemoved != null)
            {
                alarmConfigListRemoved(new List<AlarmGid> { alarmGid });
            }
        }
    }
}
