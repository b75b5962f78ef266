/*
 * Hosts the live snapshot view as a tab, with its data context set to a view model built for the
 * given device, time and image parameters. The tab sets its playback defaults to a one-second
 * range starting at that time. It puts both its own playback and a separate preview playback at
 * that time. Dispose releases the base tab, the view model and the preview playback.
 */
using System;
using EagleCs;
using GuiClr.App;

namespace GuiClr.ViewWindow.Export.LiveSnapshot
{
    public class LiveSnapshotTab : TabPanel
    {
        private readonly LiveSnapshotViewModel m_exportViewModel;
        private readonly LiveSnapshotView m_view;
        private IPlayback m_previewPlayback;

        public LiveSnapshotTab(DeviceGid device, DateTime time, ImageParams imageParams)
            : base(null, null)
        {
            m_view = new LiveSnapshotView();
            Text = EagleClr.Localization.GetString("LiveSnapshotTitle");

            // The view model gets a back-reference to this tab, which it clears in its own
            // Dispose.
            m_exportViewModel = new LiveSnapshotViewModel(device, time, imageParams) { TabPanel = this };
            m_view.DataContext = m_exportViewModel;

            // The range spans exactly one second from the snapshot time, e.g. 12:00:00 gives
            // 12:00:00 to 12:00:01.
            PlaybackDefaults = new PlaybackDefaults(time, new TimeRange(time, time.AddSeconds(1)));

            PreviewPlayback = new TabPanelPlayback();
            PreviewPlayback.SetCurrentTime(time);
            Playback.SetCurrentTime(time);
        }

        public IPlayback PreviewPlayback
        {
            get { return m_previewPlayback; }
            set { SetValue_(ref m_previewPlayback, value, () => PreviewPlayback); }
        }

        public override System.Windows.FrameworkElement TabContent => m_view;

        public override void Dispose()
        {
            base.Dispose();
            m_exportViewModel?.Dispose();
            // The preview playback is created in the constructor, so the tab disposes it here.
            m_previewPlayback?.Dispose();
        }
    }
}
