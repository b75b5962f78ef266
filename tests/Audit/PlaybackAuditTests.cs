using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using EagleClr;
using GuiClr.App;
using GuiClr.Audit;
using GuiClr.ImagePanel;
using Tests.Search;
using Xunit;

namespace Tests.Audit
{
    /// <summary>
    /// The audit job: recorded video this client plays back (an image panel's stream in a playback
    /// stream group) is what the Logs tab's EventVideoViewerPanel finds for the site's signed-in user,
    /// and ticking a found event lets it be exported.
    /// </summary>
    public class PlaybackAuditTests
    {
        /// <summary>
        /// The program's manager with only the login answered: the given user is signed in to every site.
        /// </summary>
        private sealed class SignedInClient : GuiManagerBase
        {
            private readonly ILoginManager m_login;

            public SignedInClient(UserGid user) : base((AppCaps_t)0)
            {
                var session = new Fake<ILoginSessionInfo>(new Dictionary<string, Func<object[], object>> { ["get_UserId"] = _ => user }).Instance;
                m_login = new Fake<ILoginManager>(new Dictionary<string, Func<object[], object>> { ["GetLoginSessionInfo"] = _ => session }).Instance;
            }

            public override ClientType TypeOfClient => ClientType.Client;
            public override ILoginManager LoginManager => m_login;
            protected override IInputManager CreateInputManager_() => null;
            protected override void LoadThemeManager_() { }
        }

        [Fact]
        public void Recorded_video_played_back_is_found_for_the_signed_in_user_and_can_be_ticked_for_export()
        {
            var site = new Uuid(Guid.NewGuid());
            var server = new Uuid(Guid.NewGuid());
            var cluster = new ClusterGid(site);
            var camera = new DeviceGid(new Uuid(Guid.NewGuid()), "Lobby", server, server, site);
            var played = new DateTime(2026, 12, 14, 1, 0, 0, DateTimeKind.Utc);
            using (var client = new SignedInClient(new UserGid(new Uuid(Guid.NewGuid()), cluster)))
            {
                var playback = new StreamGroupVC(StreamMode.Replay);
                playback.Initialize();
                var tile = new ImagePanelVC();
                tile.Initialize();
                tile.StartStream(playback, camera);
                playback.SetSpeed(3600);
                playback.SetCurrentTime(played, false);
                playback.Play();
                Thread.Sleep(100);
                playback.Pause();

                var logs = new EventVideoViewerPanel(client);
                logs.SelectedSources.Add(cluster);
                logs.TimeRange = new EagleCs.TimeRange(DateTime.Now.AddMinutes(-30), DateTime.Now.AddMinutes(1));
                // The Search button's command (a WPF Command, not loadable here) runs Search_.
                typeof(EventVideoViewerPanel).GetMethod("Search_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logs, null);

                Assert.Equal(1u, logs.EventCount);
                var access = Assert.Single(logs.Events).Data;
                Assert.Equal(camera, access.DeviceId);
                Assert.Equal(played, access.StartTime);
                Assert.True(access.EndTime > played.AddMinutes(5));
                Assert.False(logs.CanExport);
                access.IsChecked = true;
                Assert.True(logs.CanExport);
            }
        }
    }
}
