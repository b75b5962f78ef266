using System;
using System.Linq;
using System.Windows.Controls;
using GuiClr.App;

namespace GuiClr.Audit
{
    /// <summary>
    /// The sites offered are the authenticated ones; each ticked site joins the panel's sources. Each
    /// edit of the range that reads as two dates and times sets it.
    /// </summary>
    public partial class EventVideoViewerPanelView : UserControl
    {
        public EventVideoViewerPanelView()
        {
            InitializeComponent();
            Sites.ItemsSource = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters().ToList();
            DataContextChanged += (s, e) =>
            {
                var panel = DataContext as EventVideoViewerPanel;
                if (panel == null)
                    return;
                StartTime.Text = panel.TimeRange.StartTime.ToString("G");
                EndTime.Text = panel.TimeRange.EndTime.ToString("G");
            };
        }

        private void OnSitesChanged_(object sender, SelectionChangedEventArgs e)
        {
            var panel = (EventVideoViewerPanel)DataContext;
            foreach (ClusterInfo added in e.AddedItems)
                panel.SelectedSources.Add(added.Id);
            foreach (ClusterInfo removed in e.RemovedItems)
                panel.SelectedSources.Remove(removed.Id);
        }

        private void OnTimeChanged_(object sender, TextChangedEventArgs e)
        {
            DateTime start, end;
            if (DataContext is EventVideoViewerPanel panel && DateTime.TryParse(StartTime.Text, out start) && DateTime.TryParse(EndTime.Text, out end))
                panel.TimeRange = new EagleCs.TimeRange(start, end);
        }
    }
}
