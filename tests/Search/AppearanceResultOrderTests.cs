using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Search;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// Appearance search results are listed best match first: by confidence, then by start time,
    /// then by object; a sighting seen again with another confidence is the same result. Its time
    /// is that of its earliest appearance snapshot.
    /// </summary>
    public class AppearanceResultOrderTests
    {
        private static readonly DeviceGid k_camera = (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("3b9d2f70-1c4e-4a8b-9e21-6f0d5c7a8e14").ToByteArray(), Type = GidType.Device };
        private static readonly DateTime k_t0 = new DateTime(2026, 5, 4, 9, 0, 0, DateTimeKind.Utc);

        private static SearchResultAppearance Result(int startSeconds, uint objectId, float confidence, List<AppearanceSearchSnapshotInfo> snapshots = null)
        {
            DateTime start = k_t0.AddSeconds(startSeconds);
            return new SearchResultAppearance(k_camera, start, start.AddSeconds(5), objectId, confidence, false, 0, snapshots ?? new List<AppearanceSearchSnapshotInfo>(), false);
        }

        [Fact]
        public void Results_sort_by_confidence_then_time_then_object_and_a_repeated_sighting_is_equal()
        {
            var weak = Result(0, 1, 0.4f);
            var laterStrong = Result(10, 2, 0.9f);
            var earlierStrong = Result(0, 3, 0.9f);
            var results = new List<SearchResultAppearance> { weak, laterStrong, earlierStrong };

            results.Sort((a, b) => a.CompareTo(b));

            Assert.Equal(new[] { earlierStrong, laterStrong, weak }, results);
            Assert.True(weak.Equals(Result(0, 1, 0.7f)));
            Assert.False(weak.Equals(Result(0, 4, 0.4f)));
        }

        [Fact]
        public void A_repeated_sighting_sorts_by_its_own_confidence_around_a_result_in_between()
        {
            var strong = Result(0, 1, 0.9f);
            var between = Result(10, 2, 0.6f);
            var weakAgain = Result(0, 1, 0.4f);

            Assert.True(strong.CompareTo(between) < 0 && between.CompareTo(weakAgain) < 0);
            Assert.True(strong.CompareTo(weakAgain) < 0);
        }

        [Fact]
        public void Results_from_another_camera_or_generator_are_neither_equal_nor_tied()
        {
            var otherCamera = (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("8c2e4b61-5d3f-4e7a-b1c9-0a6f2d8e3b57").ToByteArray(), Type = GidType.Device };
            var result = Result(0, 1, 0.5f);
            var fromOtherCamera = new SearchResultAppearance(otherCamera, k_t0, k_t0.AddSeconds(5), 1, 0.5f, false, 0, new List<AppearanceSearchSnapshotInfo>(), false);
            var fromOtherGenerator = new SearchResultAppearance(k_camera, k_t0, k_t0.AddSeconds(5), 1, 0.5f, false, 1, new List<AppearanceSearchSnapshotInfo>(), false);

            Assert.NotEqual(0, result.CompareTo(fromOtherCamera));
            Assert.False(result.Equals(fromOtherCamera));
            Assert.NotEqual(0, result.CompareTo(fromOtherGenerator));
            Assert.False(result.Equals(fromOtherGenerator));
        }

        [Fact]
        public void A_result_takes_the_time_of_its_earliest_appearance_snapshot_and_knows_when_it_holds_a_face()
        {
            var snapshots = new List<AppearanceSearchSnapshotInfo>
            {
                new AppearanceSearchSnapshotInfo(AppearanceSearchImageType.Appearance, null, k_t0.AddSeconds(3)),
                new AppearanceSearchSnapshotInfo(AppearanceSearchImageType.Face, null, k_t0.AddSeconds(1)),
                new AppearanceSearchSnapshotInfo(AppearanceSearchImageType.Appearance, null, k_t0.AddSeconds(2)),
            };

            Assert.Equal(k_t0.AddSeconds(2), Result(0, 1, 0.5f, snapshots).ObjectTime);
            Assert.True(Result(0, 1, 0.5f, snapshots).ContainsFace);
            Assert.False(Result(0, 1, 0.5f, snapshots.GetRange(0, 1)).ContainsFace);
        }
    }
}
