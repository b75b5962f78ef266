using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using EagleClr;
using GuiClr.App;
using GuiClr.Audit;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The "Logs" tab of the New Task Menu: the sites' recorded-video access events over a time
    /// range (EventVideoViewerPanel), with the sites and the range to search, search, cancel and
    /// the export of the ticked events.
    /// </summary>
    public class EventAuditPanel : TabPanel
    {
        public EventAuditPanel() :
            base(null, null)
        {
            Text = Localization.GetString("NewTaskPanelSystemHealthLogs");
            m_viewModel = new EventVideoViewerPanel(GuiManager.Instance);

            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            DockPanel.SetDock(buttons, Dock.Top);
            AddButton_(buttons, "SearchButtonText", nameof(EventVideoViewerPanel.SearchCommand));
            AddButton_(buttons, "CancelButtonText", nameof(EventVideoViewerPanel.CancelCommand));
            Button export = AddButton_(buttons, "ExportButtonText", nameof(EventVideoViewerPanel.AddCommand));
            export.SetBinding(UIElement.IsEnabledProperty, new Binding(nameof(EventVideoViewerPanel.CanExport)));
            var count = new TextBlock { Margin = new Thickness(8, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            count.SetBinding(TextBlock.TextProperty, new Binding(nameof(EventVideoViewerPanel.EventCount)));
            buttons.Children.Add(count);

            // The sites to query (SelectedSources) and the time range, above the buttons.
            var sources = new ListBox { SelectionMode = SelectionMode.Multiple, DisplayMemberPath = nameof(ClusterInfo.Name), MaxHeight = 120, Margin = new Thickness(2) };
            sources.ItemsSource = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters().ToList();
            sources.SelectionChanged += (s, e) => OnSourcesChanged_(e);
            DockPanel.SetDock(sources, Dock.Top);
            var range = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(2) };
            DockPanel.SetDock(range, Dock.Top);
            m_startTime = AddTime_(range, "From", m_viewModel.TimeRange.StartTime);
            m_endTime = AddTime_(range, "To", m_viewModel.TimeRange.EndTime);

            var grid = new GridView();
            // A tick per event: the ticked ones are what Export queues (CanExport).
            var check = new FrameworkElementFactory(typeof(CheckBox));
            check.SetBinding(CheckBox.IsCheckedProperty, new Binding("Data.IsChecked"));
            grid.Columns.Add(new GridViewColumn { CellTemplate = new DataTemplate { VisualTree = check } });
            AddColumn_(grid, "EventAuditDevice", "Data.DeviceId", GidNameConverter.Instance);
            AddColumn_(grid, "EventAuditStartTime", "Data.StartTime");
            AddColumn_(grid, "EventAuditEndTime", "Data.EndTime");
            var list = new ListView { View = grid };
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(EventVideoViewerPanel.Events)));

            m_content = new DockPanel { DataContext = m_viewModel };
            m_content.Children.Add(sources);
            m_content.Children.Add(range);
            m_content.Children.Add(buttons);
            m_content.Children.Add(list);
        }

        public override FrameworkElement TabContent
        {
            get { return m_content; }
        }

        public override void Dispose()
        {
            m_viewModel.Dispose();
            base.Dispose();
        }

        private static Button AddButton_(Panel panel, string textKey, string command)
        {
            var button = new Button { Content = (string)Localization.GetString(textKey), Margin = new Thickness(2) };
            button.SetBinding(Button.CommandProperty, new Binding(command));
            panel.Children.Add(button);
            return button;
        }

        /// <summary>
        /// A site ticked joins the query's sources, one unticked leaves them.
        /// </summary>
        private void OnSourcesChanged_(SelectionChangedEventArgs e)
        {
            foreach (ClusterInfo added in e.AddedItems)
                m_viewModel.SelectedSources.Add(added.Id);
            foreach (ClusterInfo removed in e.RemovedItems)
                m_viewModel.SelectedSources.Remove(removed.Id);
        }

        /// <summary>
        /// A labelled box for one end of the time range; each edit that reads as a date and time
        /// sets the range from both boxes.
        /// </summary>
        private TextBox AddTime_(Panel panel, string label, DateTime time)
        {
            panel.Children.Add(new TextBlock { Text = label, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 4, 0) });
            var box = new TextBox { Text = time.ToString("G"), MinWidth = 140, Margin = new Thickness(0, 0, 8, 0) };
            box.TextChanged += (s, e) => OnTimeChanged_();
            panel.Children.Add(box);
            return box;
        }

        private void OnTimeChanged_()
        {
            DateTime start, end;
            if (m_startTime != null && m_endTime != null && DateTime.TryParse(m_startTime.Text, out start) && DateTime.TryParse(m_endTime.Text, out end))
                m_viewModel.TimeRange = new EagleCs.TimeRange(start, end);
        }

        private static void AddColumn_(GridView grid, string headerKey, string property, IValueConverter converter = null)
        {
            grid.Columns.Add(new GridViewColumn { Header = (string)Localization.GetString(headerKey), DisplayMemberBinding = new Binding(property) { Converter = converter } });
        }

        private readonly EventVideoViewerPanel m_viewModel;
        private readonly DockPanel m_content;
        private readonly TextBox m_startTime;
        private readonly TextBox m_endTime;
    }
}
