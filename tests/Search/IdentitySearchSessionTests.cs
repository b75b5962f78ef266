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
    /// An identity search asks the door event search for the person's events at the chosen doors
    /// over the chosen time, turns each page of door events into results, and reports them as the
    /// search's complete answer, without the results that hold no door event.
    /// </summary>
    public class IdentitySearchSessionTests
    {
        private static ISearchResultDoorEvent Result(IDoorEventInfo info)
        {
            return new Fake<ISearchResultDoorEvent>(new Dictionary<string, Func<object[], object>> { ["get_DoorEventInfo"] = args => info }).Instance;
        }

        [Fact]
        public void A_person_search_at_doors_reports_the_door_event_results_as_complete()
        {
            var person = Gids.New<AccessControlGid>(GidType.AccessControl);
            var doors = new List<Gid> { Gids.New<AccessControlGid>(GidType.AccessControl), Gids.New<AccessControlGid>(GidType.AccessControl) };
            var start = new DateTime(2026, 5, 4, 8, 0, 0, DateTimeKind.Utc);
            var end = start.AddHours(2);
            var swipe = new Fake<IDoorEventInfo>(new Dictionary<string, Func<object[], object>>()).Instance;

            object[] asked = null;
            IList<IDoorEventInfo> pageSearched = null;
            var proxy = new Fake<IDoorEventSearchProxy>(new Dictionary<string, Func<object[], object>>
            {
                ["StartSearch"] = args => { asked = args; return null; },
                ["CancelSearch"] = args => null,
            }).Instance;
            var found = Result(swipe);
            var queries = new Fake<IIdentitySearchQueries>(new Dictionary<string, Func<object[], object>>
            {
                ["Search"] = args =>
                {
                    pageSearched = (IList<IDoorEventInfo>)args[0];
                    return Task.FromResult(new List<ISearchResultDoorEvent> { found, Result(null) });
                },
                ["Cancel"] = args => null,
            }).Instance;

            var session = new IdentitySearchSession(new IdentitySearchFacade(queries, proxy));
            var reported = new List<ISearchResultDoorEvent>();
            bool complete = false;
            session.ResultsChanged += (results, queryId, isComplete) => { reported.AddRange(results); complete = isComplete; };

            session.StartSearch(new IdentitySearchParameters { IdentityId = person, DeviceGids = doors, StartTime = start, EndTime = end, NumResultsCap = 50 });
            Assert.True(session.IsSearching);
            Assert.Equal(person, asked[0]);
            Assert.Equal(doors.Cast<AccessControlGid>(), (IEnumerable<AccessControlGid>)asked[1]);
            Assert.Equal(new TimeRange(start, end), (TimeRange)asked[2]);
            Assert.Equal(50u, (uint)asked[3]);

            ((DoorEventSearchHandler)asked[4])(new List<IDoorEventInfo> { swipe });

            Assert.Equal(new[] { swipe }, pageSearched);
            Assert.Equal(new[] { found }, reported);
            Assert.True(complete);
            Assert.False(session.IsSearching);
        }
    }
}
