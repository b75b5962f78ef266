/*
 * Reduces an alarm's trigger event to a category and an optional device id.
 */
using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultTriggerEvent : ISearchResultTriggerEvent
    {
        public SearchResultTriggerEvent(IEvent triggerEvent)
        {
            // A null event fails this test and lands in the Other branch with no device.
            if (triggerEvent is IEventCategoryDevice eventDevice)
            {
                this.EventDeviceId = eventDevice.DeviceGid;
                this.EventType = SearchResultAlarmTriggerEventType.EventDeviceNonFaceMatch;

                // Face-match starts are refined only when they are also device events; otherwise
                // they count as Other.
                if (triggerEvent is IEventDeviceFaceMatchStart)
                {
                    this.EventType = SearchResultAlarmTriggerEventType.EventFaceMatchStart;
                }
            }
            else
            {
                this.EventDeviceId = null;
                this.EventType = SearchResultAlarmTriggerEventType.Other;
            }
        }

        public SearchResultAlarmTriggerEventType EventType { get; }
        public DeviceGid EventDeviceId { get; }

    }
}
