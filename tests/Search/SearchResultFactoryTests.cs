using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Search;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// The search engine hands the alarms it finds to SearchResultFactory: an alarm triggered by a
    /// face match becomes a face alarm that keeps the face to fetch its watch-list image by, any
    /// other a plain alarm at its trigger device.
    /// </summary>
    public class SearchResultFactoryTests
    {
        private static readonly DateTime k_start = new DateTime(2026, 5, 4, 9, 0, 0, DateTimeKind.Utc);

        private static ISearchResultFactory Factory()
        {
            return new SearchResultFactory(new Fake<IGuiManager>(new Dictionary<string, Func<object[], object>>()).Instance);
        }

        [Fact]
        public void An_alarm_triggered_by_a_face_match_is_a_face_alarm_and_any_other_a_plain_alarm()
        {
            var factory = Factory();
            var camera = Gids.New<DeviceGid>(GidType.Device);
            var face = Gids.New<FaceGid>(GidType.Face);
            var faceMatch = new Fake<IEventDeviceFaceMatchStart>(new Dictionary<string, Func<object[], object>>
            {
                ["get_DeviceGid"] = _ => camera,
                ["get_FaceGid"] = _ => face,
                ["get_LongDescription"] = _ => "Known visitor at the front door",
            }).Instance;
            var input = new Fake<IEventCategoryDevice>(new Dictionary<string, Func<object[], object>> { ["get_DeviceGid"] = _ => camera }).Instance;
            var alarm = Gids.New<AlarmGid>(GidType.Alarm);
            var server = Gids.New<ServerGid>(GidType.Server);

            var faceAlarm = factory.CreateSearchResultAlarm(alarm, alarm, server, "Watch list", "Match", "", "operator", faceMatch, k_start);
            var plainAlarm = factory.CreateSearchResultAlarm(alarm, alarm, server, "Door", "Opened", "", "operator", input, k_start);

            var asFace = Assert.IsType<SearchResultFaceAlarm>(faceAlarm);
            Assert.Equal("Known visitor at the front door", asFace.LongDescription);
            Assert.Equal(SearchResultAlarmTriggerEventType.EventFaceMatchStart, asFace.SearchResultTriggerResult.EventType);
            var asPlain = Assert.IsType<SearchResultAlarm>(plainAlarm);
            Assert.Equal(SearchResultAlarmTriggerEventType.EventDeviceNonFaceMatch, asPlain.SearchResultTriggerResult.EventType);
            Assert.Equal(camera, asPlain.SearchResultTriggerResult.EventDeviceId);
            Assert.Equal(SearchResultType.Alarm, plainAlarm.Type);
            Assert.Equal(server, plainAlarm.ServerId);
        }
    }
}
