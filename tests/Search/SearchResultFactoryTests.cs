using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using GuiClr.App;
using GuiClr.Search;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// The search engine hands what it finds to SearchResultFactory: each kind of hit becomes the
    /// result of that kind with the device and times it was found at, and an alarm triggered by a
    /// face match becomes a face alarm that keeps the face to fetch its watch-list image by.
    /// </summary>
    public class SearchResultFactoryTests
    {
        private static readonly DateTime k_start = new DateTime(2026, 5, 4, 9, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime k_end = k_start.AddSeconds(30);

        private static T Id<T>(GidType type) where T : Gid
        {
            return (T)(Gid)new GidProtoConvert { Id = Guid.NewGuid().ToByteArray(), Type = type };
        }

        /// <summary>
        /// An interface answered from a table of property values; any other call is not supported.
        /// </summary>
        private sealed class Fake<T> : RealProxy
        {
            private readonly Dictionary<string, object> m_values;

            public Fake(Dictionary<string, object> values = null) : base(typeof(T))
            {
                m_values = values ?? new Dictionary<string, object>();
            }

            public T Instance => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (!m_values.TryGetValue(call.MethodName, out object value))
                    throw new NotSupportedException(call.MethodName);
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private static ISearchResultFactory Factory()
        {
            return new SearchResultFactory(new Fake<IGuiManager>().Instance);
        }

        [Fact]
        public void Each_kind_of_hit_becomes_its_result_at_the_device_and_times_found()
        {
            var factory = Factory();
            var camera = Id<DeviceGid>(GidType.Device);

            var results = new Dictionary<SearchResultType, ISearchResult>
            {
                [SearchResultType.Motion] = factory.CreateSearchResultMotion(camera, k_start, k_end),
                [SearchResultType.Pixel] = factory.CreateSearchResultPixel(camera, k_start, k_end),
                [SearchResultType.Presence] = factory.CreateSearchResultPresence(camera, k_start, k_end),
                [SearchResultType.PresenceDwell] = factory.CreateSearchResultPresenceDwell(camera, k_start, k_end),
                [SearchResultType.Tamper] = factory.CreateSearchResultTampering(camera, k_start, k_end),
                [SearchResultType.Anomaly] = factory.CreateSearchResultAnomalyEvent(camera, k_start, k_end),
                [SearchResultType.ArbitraryEvent] = factory.CreateSearchResultArbitraryEvent(camera, k_start, k_end, "Door forced"),
                [SearchResultType.ClassifiedObjectAnomalyEvent] = factory.CreateSearchResultClassifiedObjectAnomalyEvent(camera, k_start, k_end, "Loitering"),
                [SearchResultType.DetectionBox] = factory.CreateSearchResultDetectionBox(camera, k_start, k_end, 7, "Person", 0.8f),
                [SearchResultType.DetectionBoxSummary] = factory.CreateSearchResultDetectionBoxSummary(camera, k_start, k_end, 0.5f, new HashSet<uint> { 7 }),
                [SearchResultType.DigitalInput] = factory.CreateSearchResultDigitalInput(camera, k_start, k_end, Id<DeviceGid>(GidType.Device)),
                [SearchResultType.Lpr] = factory.CreateSearchResultLpr(camera, k_start, k_end, "ABC123", 0.9f, 0.7f),
                [SearchResultType.Facet] = factory.CreateSearchResultFacet(camera, "Person", k_start, k_end, k_start.AddSeconds(5), 7, null),
                [SearchResultType.ObjectDescription] = factory.CreateSearchResultObjectDescription(camera, "Person", k_start, k_start.AddSeconds(5), k_end, 7),
                [SearchResultType.Appearance] = factory.CreateSearchResultAppearance(camera, k_start, k_end, 7, 0.6f, false, 0, new List<AppearanceSearchSnapshotInfo>(), false),
            };

            foreach (var expected in results)
            {
                Assert.Equal(expected.Key, expected.Value.Type);
                Assert.Equal(camera, expected.Value.DeviceId);
                Assert.Equal(k_start, expected.Value.StartTime);
                Assert.Equal(k_end, expected.Value.EndTime);
            }
            var plate = (SearchResultLpr)results[SearchResultType.Lpr];
            Assert.Equal("ABC123", plate.LprString);
            Assert.Equal(0.9f, plate.SearchConfidence);
            Assert.Equal(0.7f, plate.ReadConfidence);
        }

        [Fact]
        public void An_alarm_triggered_by_a_face_match_is_a_face_alarm_and_any_other_a_plain_alarm()
        {
            var factory = Factory();
            var camera = Id<DeviceGid>(GidType.Device);
            var face = Id<FaceGid>(GidType.Face);
            var faceMatch = new Fake<IEventDeviceFaceMatchStart>(new Dictionary<string, object>
            {
                ["get_DeviceGid"] = camera,
                ["get_FaceGid"] = face,
                ["get_LongDescription"] = "Known visitor at the front door",
            }).Instance;
            var input = new Fake<IEventCategoryDevice>(new Dictionary<string, object> { ["get_DeviceGid"] = camera }).Instance;
            var alarm = Id<AlarmGid>(GidType.Alarm);
            var server = Id<ServerGid>(GidType.Server);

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
