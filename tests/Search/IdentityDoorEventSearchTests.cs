using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Search;
using Xunit;
using TimeRange = EagleCs.TimeRange;

namespace Tests.Search
{
    /// <summary>
    /// The identity search job: the door event search an identity search runs (034 DoorEventSearchProxy
    /// over the engine's event audit) finds the chosen cardholder's uses of the chosen doors in the range,
    /// from the site file's cardholders (stubs/Server/site.json "identities").
    /// </summary>
    public class IdentityDoorEventSearchTests
    {
        [Fact]
        public void A_person_search_finds_only_that_cardholders_uses_of_the_chosen_doors_in_the_range()
        {
            var cluster = new ClusterGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a01")));
            var root = new AccessControlGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e60-0000-000000000000")), cluster, null);
            var ann = new AccessControlGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a71")), cluster, root);
            var lobbyDoor = new AccessControlGid(new Uuid(Guid.Parse("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a61")), cluster, root);
            var day = new DateTime(2026, 12, 14, 0, 0, 0, DateTimeKind.Utc);
            List<IDoorEventInfo> found = null;

            using (var proxy = new DoorEventSearchProxy())
                proxy.StartSearch(ann, new[] { lobbyDoor }, new TimeRange(day, day.AddDays(1)), 50, events => found = events.ToList());

            var use = Assert.Single(found);
            Assert.Equal(lobbyDoor, use.DoorId);
            Assert.Equal(ann, use.UserId);
            Assert.Equal("Lee", use.LastName);
            Assert.Equal(day.AddHours(2).AddMinutes(10), use.DateTime);
            Assert.True(use.WasAccessGranted);
        }
    }
}
