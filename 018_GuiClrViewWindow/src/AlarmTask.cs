using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using EagleClr;
using GuiClr.App;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The "View alarms" tab of the New Task Menu: the alarms of every logged-in site from the
    /// system catalog, by priority (1 is the highest, as the live feed orders them), then the latest
    /// state change first. The list follows the catalog's alarm changes until the tab is disposed.
    /// </summary>
    public class AlarmTask : TabPanel
    {
        public AlarmTask() :
            this(GuiManager.Instance.SystemCatalog)
        {
        }

        public AlarmTask(ISystemCatalog systemCatalog) :
            base(null, null)
        {
            Text = Localization.GetString("NewTaskPanelViewAlarms");
            m_catalog = systemCatalog;

            var grid = new GridView();
            AddColumn_(grid, "AlarmName", nameof(IAlarmInfo.Name));
            AddColumn_(grid, "AlarmPriority", nameof(IAlarmInfo.Priority));
            AddColumn_(grid, "AlarmState", nameof(IAlarmInfo.State));
            AddColumn_(grid, "AlarmTime", nameof(IAlarmInfo.TimeOfLastStateChange));
            AddColumn_(grid, "AlarmUser", nameof(IAlarmInfo.LastUserName));
            m_list = new ListView { View = grid };

            m_catalog.AlarmInfosChanged += OnAlarmInfosChanged_;
            Refresh_();
        }

        public override FrameworkElement TabContent
        {
            get { return m_list; }
        }

        public override void Dispose()
        {
            m_catalog.AlarmInfosChanged -= OnAlarmInfosChanged_;
            base.Dispose();
        }

        private static void AddColumn_(GridView grid, string headerKey, string property)
        {
            grid.Columns.Add(new GridViewColumn { Header = Localization.GetString(headerKey), DisplayMemberBinding = new Binding(property) });
        }

        private void OnAlarmInfosChanged_(IEnumerable<IAlarmInfo> added, IEnumerable<AlarmGid> removed)
        {
            // The catalog may raise this off the UI thread.
            m_list.Dispatcher.BeginInvoke((System.Action)Refresh_);
        }

        private void Refresh_()
        {
            m_list.ItemsSource = m_catalog.AlarmInfos
                .OrderBy(alarm => alarm.Priority)
                .ThenByDescending(alarm => alarm.TimeOfLastStateChange)
                .ToList();
        }

        private readonly ISystemCatalog m_catalog;
        private readonly ListView m_list;
    }
}
