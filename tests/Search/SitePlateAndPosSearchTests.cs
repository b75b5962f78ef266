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
    /// The plate and POS search jobs: the search panel's SearchVC, with the result factory the program
    /// hands it, answers a plate search from the site file's plate reads (stubs/Server/site.json) and a
    /// POS search from its text sources' transactions, as results for the panel's list.
    /// </summary>
    public class SitePlateAndPosSearchTests
    {
        private static readonly Uuid k_cluster = new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a01"));
        private static readonly Uuid k_server = new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a11"));
        private static readonly DateTime k_from = new DateTime(2026, 12, 13, 0, 0, 0, DateTimeKind.Utc);

        private static SearchVC SearchVC_()
        {
            var searchVC = new SearchVC(null, new SearchResultFactory(new Fake<IGuiManager>(new Dictionary<string, Func<object[], object>>()).Instance));
            searchVC.IncreaseRef();
            return searchVC;
        }

        [Fact]
        public void A_plate_search_lists_the_reads_on_the_chosen_cameras_matching_the_wildcards_read_surely_enough()
        {
            var parking = new DeviceGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a22")), "Parking", k_server, k_server, k_cluster);
            var gate = new DeviceGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a24")), "Gate Dome", k_server, k_server, k_cluster);
            var searchVC = SearchVC_();
            var results = new SearchResultItemProvider(searchVC);
            searchVC.SetSort(SearchSort.LprTimeAscend, true);

            searchVC.StartLprSearch(new List<DeviceGid> { gate, parking }, "kx*", 0.5f, k_from, k_from.AddDays(2));

            var found = results.FetchRange(0, 30).Cast<SearchResultLpr>().ToList();
            Assert.Equal(new[] { "KX 4711", "KX 4712" }, found.Select(r => r.LprString));
            Assert.Equal(new[] { parking, gate }, found.Select(r => r.DeviceId));
            Assert.Equal(new DateTime(2026, 12, 14, 0, 40, 20, DateTimeKind.Utc), found[0].StartTime);
            Assert.Equal(0.85f, found[1].ReadConfidence);
        }

        [Fact]
        public void A_pos_search_lists_the_transactions_with_a_line_matching_the_text_as_its_method_reads_it()
        {
            var till = new TextSourceGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a93")), k_server, k_server, k_cluster);
            var searchVC = SearchVC_();
            var results = new SearchResultItemProvider(searchVC);

            searchVC.StartPosSearch(new List<TextSourceGid> { till }, new SearchString("void*coffee", SearchStringType.WILDCARD, SearchMatchType.NONE), k_from, k_from.AddDays(2));

            var found = Assert.IsType<SearchResultPos>(Assert.Single(results.FetchRange(0, 30)));
            Assert.Equal("Front Till", found.Name);
            Assert.Equal(2, found.LineMatchIds);
            Assert.Equal(new DateTime(2026, 12, 14, 2, 9, 50, DateTimeKind.Utc), found.StartTime);

            searchVC.StartPosSearch(new List<TextSourceGid> { till }, new SearchString("void*coffee", SearchStringType.WILDCARD, SearchMatchType.CASE), k_from, k_from.AddDays(2));
            Assert.Equal(0, results.Count);
        }
    }
}
