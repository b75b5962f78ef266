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
    /// range (EventVideoViewerPanel), with search, cancel and the export of the ticked events.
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

            var grid = new GridView();
            AddColumn_(grid, "EventAuditDevice", "Data.DeviceId");
            AddColumn_(grid, "EventAuditStartTime", "Data.StartTime");
            AddColumn_(grid, "EventAuditEndTime", "Data.EndTime");
            var list = new ListView { View = grid };
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(EventVideoViewerPanel.Events)));

            m_content = new DockPanel { DataContext = m_viewModel };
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

        private static void AddColumn_(GridView grid, string headerKey, string property)
        {
            grid.Columns.Add(new GridViewColumn { Header = (string)Localization.GetString(headerKey), DisplayMemberBinding = new Binding(property) });
        }

        private readonly EventVideoViewerPanel m_viewModel;
        private readonly DockPanel m_content;
    }
}
