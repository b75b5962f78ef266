/*
 * Alarm search result: its id, root alarm id, name, message, note, user and triggering event.
 */
using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
	public interface ISearchResultAlarm : ISearchResult
	{
        AlarmGid AlarmId { get; }
		AlarmGid RootAlarmId { get; }
        string AlarmName { get; }
        string EventMessage { get; }
        string Note { get; }
        string UserName { get; }
		ISearchResultTriggerEvent SearchResultTriggerResult { get; }
	}
}
