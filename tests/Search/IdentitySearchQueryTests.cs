using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EagleCs;
using GuiClr.App;
using GuiClr.Search;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// An identity search looks at the cameras linked to a door around the door event: each camera
    /// gives the door event over ten seconds centred on it, and faces are searched for only on the
    /// cameras the user may see faces on.
    /// </summary>
    public class IdentitySearchQueryTests
    {
        [Fact]
        public async Task Each_camera_gives_the_door_event_and_faces_are_searched_only_where_allowed()
        {
            var swipe = new DateTime(2026, 5, 4, 10, 0, 0, DateTimeKind.Utc);
            var allowed = Gids.New<DeviceGid>(GidType.Device);
            var other = Gids.New<DeviceGid>(GidType.Device);
            var searched = new List<Tuple<DeviceGid, TimeRange>>();

            var door = new Fake<IDoorEventInfo>(new Dictionary<string, Func<object[], object>>
            {
                ["get_DateTime"] = args => swipe,
            }).Instance;
            var permissions = new Fake<IPermissionsManager>(new Dictionary<string, Func<object[], object>>
            {
                ["IsAllowed"] = args => args.Length == 2 && (Privilege)args[0] == Privilege.Facial && allowed.Equals(args[1]),
            }).Instance;
            var client = new Fake<IAppearanceSearchClient>(new Dictionary<string, Func<object[], object>>
            {
                ["SearchFacetsAsync"] = args =>
                {
                    var camera = ((List<DeviceGid>)args[0]).Single();
                    lock (searched)
                        searched.Add(Tuple.Create(camera, (TimeRange)args[1]));
                    IList<ISearchResultAppearance> found = new List<ISearchResultAppearance>
                    {
                        new SearchResultAppearance(camera, swipe, swipe.AddSeconds(1), 3, 0.9f, false, 0, new List<AppearanceSearchSnapshotInfo>()),
                    };
                    return Task.FromResult(found);
                },
            }).Instance;

            var results = (await new IdentitySearchQuery(door, new[] { allowed, other }, client, permissions)
                .Search(CancellationToken.None)).ToList();

            var searchedCamera = Assert.Single(searched);
            Assert.Equal(allowed, searchedCamera.Item1);
            Assert.Equal(new TimeRange(swipe.AddSeconds(-5), swipe.AddSeconds(5)), searchedCamera.Item2);

            var doorEvents = results.Where(r => !(r is ISearchResultAppearance)).ToList();
            Assert.Equal(new[] { allowed, other }, doorEvents.Select(r => r.DeviceId));
            Assert.All(doorEvents, r => Assert.Equal(swipe.AddSeconds(-5), r.StartTime));
            Assert.All(doorEvents, r => Assert.Equal(swipe.AddSeconds(5), r.EndTime));
            var face = Assert.IsType<SearchResultDoorEventAppearance>(Assert.Single(results.OfType<ISearchResultAppearance>()));
            Assert.Equal(allowed, face.DeviceId);
            Assert.Same(door, face.DoorEventInfo);
        }
    }
}
