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
    /// The selected alarm can be acknowledged (with the note typed), purged, claimed and unclaimed
    /// through the alarm manager; the site's answer comes back as a change of the catalog's alarm.
    /// An alarm whose note is required keeps Acknowledge off until a note is typed.
    /// </summary>
    public class AlarmTask : TabPanel
    {
        public AlarmTask() :
            this(GuiManager.Instance.SystemCatalog, GuiManager.Instance.AlarmManager)
        {
        }

        public AlarmTask(ISystemCatalog systemCatalog, IAlarmManager alarmManager) :
            base(null, null)
        {
            Text = Localization.GetString("NewTaskPanelViewAlarms");
            m_catalog = systemCatalog;
            m_alarmManager = alarmManager;

            var grid = new GridView();
            AddColumn_(grid, "AlarmName", nameof(IAlarmInfo.Name));
            AddColumn_(grid, "AlarmPriority", nameof(IAlarmInfo.Priority));
            AddColumn_(grid, "AlarmState", nameof(IAlarmInfo.State));
            AddColumn_(grid, "AlarmTime", nameof(IAlarmInfo.TimeOfLastStateChange));
            AddColumn_(grid, "AlarmUser", nameof(IAlarmInfo.LastUserName));
            m_list = new ListView { View = grid, SelectionMode = SelectionMode.Single };

            m_note = new TextBox { MinWidth = 200, Margin = new Thickness(0, 0, 6, 0) };
            var commands = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 6) };
            commands.Children.Add(m_note);
            m_acknowledge = AddButton_(commands, "AlarmPanelAcknowledge", alarm => m_alarmManager.AcknowledgeAlarm(alarm.Id, m_note.Text, AlarmAcknowledgePermission.Normal));
            AddButton_(commands, "AlarmPanelPurge", alarm => m_alarmManager.PurgeAlarm(alarm.Id));
            AddButton_(commands, "AlarmPanelClaim", alarm => m_alarmManager.ClaimAlarm(alarm.Id));
            AddButton_(commands, "AlarmPanelUnclaim", alarm => m_alarmManager.UnclaimAlarm(alarm.Id));
            m_content = new DockPanel { Margin = new Thickness(10) };
            DockPanel.SetDock(commands, Dock.Top);
            m_content.Children.Add(commands);
            m_content.Children.Add(m_list);
            m_list.SelectionChanged += (sender, e) => UpdateAcknowledge_();
            m_note.TextChanged += (sender, e) => UpdateAcknowledge_();

            m_catalog.AlarmInfosChanged += OnAlarmInfosChanged_;
            Refresh_();
        }

        public override FrameworkElement TabContent
        {
            get { return m_content; }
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

        /// <summary>
        /// A button that runs its request on the selected alarm; with none selected it does
        /// nothing.
        /// </summary>
        private Button AddButton_(Panel panel, string textKey, System.Func<IAlarmInfo, System.Threading.Tasks.Task> request)
        {
            var button = new Button { Content = Localization.GetString(textKey), MinWidth = 75, Margin = new Thickness(0, 0, 6, 0) };
            button.Click += (sender, e) =>
            {
                if (m_list.SelectedItem is IAlarmInfo alarm)
                    request(alarm);
            };
            panel.Children.Add(button);
            return button;
        }

        private void UpdateAcknowledge_()
        {
            m_acknowledge.IsEnabled = !(m_list.SelectedItem is IAlarmInfo alarm && alarm.NoteRequired && string.IsNullOrWhiteSpace(m_note.Text));
        }

        private void OnAlarmInfosChanged_(IEnumerable<IAlarmInfo> added, IEnumerable<AlarmGid> removed)
        {
            // The catalog may raise this off the UI thread.
            m_list.Dispatcher.BeginInvoke((System.Action)Refresh_);
        }

        /// <summary>
        /// The selection stays on the same alarm across a refresh (the catalog hands a new record
        /// for a changed alarm).
        /// </summary>
        private void Refresh_()
        {
            AlarmGid selected = (m_list.SelectedItem as IAlarmInfo)?.Id;
            var alarms = m_catalog.AlarmInfos
                .OrderBy(alarm => alarm.Priority)
                .ThenByDescending(alarm => alarm.TimeOfLastStateChange)
                .ToList();
            m_list.ItemsSource = alarms;
            m_list.SelectedItem = alarms.FirstOrDefault(alarm => alarm.Id == selected);
        }

        private readonly ISystemCatalog m_catalog;
        private readonly ListView m_list;
        private readonly IAlarmManager m_alarmManager;
        private readonly TextBox m_note;
        private readonly Button m_acknowledge;
        private readonly DockPanel m_content;
    }
}
