/*
 * Describes what triggered an alarm result: the event type and the device.
 */
using GuiClr.App;

namespace GuiClr.Search
{
	public enum SearchResultAlarmTriggerEventType
	{
		EventFaceMatchStart,
		EventDeviceNonFaceMatch,
		Other
	}

	public interface ISearchResultTriggerEvent
	{
		SearchResultAlarmTriggerEventType EventType { get; }
		DeviceGid EventDeviceId { get; }
	}
}
