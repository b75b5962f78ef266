using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Search;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// The event search job: the search panel's SearchVC, with the result factory the program hands
    /// it, answers from the site file's events (stubs/Server/site.json) those on the chosen cameras,
    /// of the chosen kinds, overlapping the range, as results sorted by time for the panel's list; the
    /// pixel search those motion events whose cells fill enough of the region drawn.
    /// </summary>
    public class SiteEventSearchTests
    {
        private static readonly Uuid k_cluster = new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a01"));
        private static readonly Uuid k_server = new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a11"));

        private static DeviceGid Camera_(string id, string name)
        {
            return new DeviceGid(new Uuid(Guid.Parse(id)), name, k_server, k_server, k_cluster);
        }

        private static DateTime Utc_(int day, int hour, int minute, int second = 0)
        {
            return new DateTime(2026, 12, day, hour, minute, second, DateTimeKind.Utc);
        }

        [Fact]
        public void An_event_search_lists_the_sites_events_of_the_chosen_kinds_on_the_chosen_cameras_in_the_range()
        {
            var lobby = Camera_("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a21", "Lobby");
            var dock = Camera_("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a23", "Loading Dock");
            var searchVC = new SearchVC(null, new SearchResultFactory(new Fake<IGuiManager>(new Dictionary<string, Func<object[], object>>()).Instance));
            searchVC.IncreaseRef();
            var results = new SearchResultItemProvider(searchVC);
            searchVC.SetSort(SearchSort.TimeAscend, true);

            searchVC.StartEventSearch(new List<DeviceGid> { dock, lobby }, EventSearchType.CameraEvent | EventSearchType.Presence, Utc_(14, 1, 0), Utc_(14, 2, 0));

            Assert.Equal(3, results.Count);
            var found = results.FetchRange(0, 30);
            Assert.All(found, r => Assert.IsType<SearchResultMotion>(r));
            Assert.Equal(new[] { lobby, dock, dock }, found.Select(r => r.DeviceId));
            Assert.Equal(new[] { Utc_(14, 1, 5), Utc_(14, 1, 29, 30), Utc_(14, 1, 44, 50) }, found.Select(r => r.StartTime));
            Assert.Equal(Utc_(14, 1, 46, 10), found[2].EndTime);
        }

        [Fact]
        public void A_pixel_search_finds_the_motion_that_fills_enough_of_the_region_drawn()
        {
            var dock = Camera_("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a23", "Loading Dock");
            var searchVC = new SearchVC(null, new SearchResultFactory(new Fake<IGuiManager>(new Dictionary<string, Func<object[], object>>()).Instance));
            searchVC.IncreaseRef();
            var results = new SearchResultItemProvider(searchVC);
            var region = new GuiClr.ImagePanel.FeatureVector(40, 30, 0, 0, 16);
            region.SetRect(28, 18, 8, 8, true);

            searchVC.StartPixelSearch(dock, region, 0.05f, TimeSpan.Zero, Utc_(14, 1, 0), Utc_(14, 2, 0));
            Assert.Equal(new[] { Utc_(14, 1, 44, 50) }, results.FetchRange(0, 30).Select(r => r.StartTime));

            searchVC.StartPixelSearch(dock, region, 0.1f, TimeSpan.Zero, Utc_(14, 1, 0), Utc_(14, 2, 0));
            Assert.Equal(0, results.Count);
        }
    }
}
