using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using GuiClr.Setup;
using GuiClr.Setup.ArbitraryEvents;
using Xunit;

namespace Tests.Setup
{
    public class ArbitraryEventsTests
    {
        private const string k_available =
            "<Root><Event Name='Door' Topic='tns1:Door/State' SourceName1='DoorToken' SourceType1='xs:string'" +
            " DataName1='Open' DataType1='xs:boolean' DataName2='Count' DataType2='xs:int'/></Root>";

        private static XmlDocument Xml(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        private static readonly ObservableCollection<KeyValuePair<string, string>> ms_oneHead =
            new ObservableCollection<KeyValuePair<string, string>> { new KeyValuePair<string, string>("1", "VideoSource_1") };

        [Fact]
        public void A_subscription_written_for_the_device_reads_back_with_its_filters()
        {
            AvailableEventInfo door = ArbitraryEventsParser.AvailableEventsParse(Xml(k_available)).Single();
            var subscription = new SubscribedEventInfo { AvailableEvent = door };
            subscription.FriendlyName = "Front door";
            subscription.SourceFilter = true;
            subscription.SourceValue = "Door1";
            subscription.DataFilter = true;
            subscription.DataStartValue = "True";
            subscription.DataEndValue = "True";

            string xml = ArbitraryEventsParser.CollectSubscribedXML(new[] { subscription }).XmlData;
            Assert.Contains("value=\"^true$\"", xml);

            SubscribedEventInfo read = ArbitraryEventsParser.SubscribedEventsParse(Xml(xml), new[] { door }, ms_oneHead).Single();
            Assert.Equal("Front door", read.FriendlyName);
            Assert.Equal("DoorToken", read.Source.Value.SourceName);
            Assert.Equal("Door1", read.SourceValue);
            Assert.True(read.DataFilter);
            Assert.Equal("Open", read.Data.Value.DataName);
            Assert.Equal("True", read.DataStartValue);
        }

        [Fact]
        public void Without_a_data_filter_any_data_matches_and_an_int_range_is_grouped()
        {
            AvailableEventInfo door = ArbitraryEventsParser.AvailableEventsParse(Xml(k_available)).Single();
            var open = new SubscribedEventInfo { AvailableEvent = door };
            var counted = new SubscribedEventInfo { AvailableEvent = door };
            counted.Data = door.Data[1];
            counted.DataFilter = true;
            counted.DataStartValue = "3";
            counted.DataEndValue = "5";

            string xml = ArbitraryEventsParser.CollectSubscribedXML(new[] { open, counted }).XmlData;
            Assert.Contains("value=\"^(3)$\"", xml);

            List<SubscribedEventInfo> read = ArbitraryEventsParser.SubscribedEventsParse(Xml(xml), new[] { door }, ms_oneHead).ToList();
            Assert.False(read[0].DataFilter);
            Assert.Equal("5", read[1].DataEndValue);
        }

        [Fact]
        public void A_subscription_to_an_event_the_device_no_longer_offers_is_skipped()
        {
            AvailableEventInfo door = ArbitraryEventsParser.AvailableEventsParse(Xml(k_available)).Single();
            string xml = ArbitraryEventsParser.CollectSubscribedXML(new[] { new SubscribedEventInfo { AvailableEvent = door } }).XmlData;
            var other = new AvailableEventInfo { Name = "Tamper", Topic = "tns1:Device/Tamper" };

            Assert.Empty(ArbitraryEventsParser.SubscribedEventsParse(Xml(xml), new[] { other }, ms_oneHead));
        }

        [Fact]
        public void The_same_event_read_twice_is_one_entry_in_a_set()
        {
            AvailableEventInfo first = ArbitraryEventsParser.AvailableEventsParse(Xml(k_available)).Single();
            AvailableEventInfo second = ArbitraryEventsParser.AvailableEventsParse(Xml(k_available)).Single();

            Assert.Equal(first, second);
            Assert.Single(new HashSet<AvailableEventInfo> { first, second });
        }
    }
}
