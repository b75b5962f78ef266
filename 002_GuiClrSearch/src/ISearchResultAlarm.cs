/*
 * Read-only contract for an alarm search result, exposing the alarm's identity, message, note,
 * user name and triggering event.
 */
using System;
using GuiClr;

namespace GuiClr.Search
{
    public interface ISearchResultAlarm : ISearchResult
    {
        SearchResultType Type { get; }

        App.AlarmGid AlarmId { get; }
        String AlarmName { get; }
        String EventMessage { get; }
        String Note { get; }
        String UserName { get; }
        App.IEvent TriggerEvent { get; }
    }
}
