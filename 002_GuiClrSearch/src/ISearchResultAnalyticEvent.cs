/*
 * Read-only contract for an analytic-event search result: activity type, event name, area,
 * classified object ids and subclasses, plus measured distance and temperature.
 */
using System;
using System.Collections.Generic;
using GuiClr;
using GuiClr.App.Enums;
using GuiClr.Utils;

namespace GuiClr.Search
{
    public interface ISearchResultAnalyticEvent : ISearchResult
    {
        SearchResultType Type { get; }
        AnalyticsActivityType ActivityType { get; }
        String EventName { get; }
        string Area { get; }
        List<uint> ClassifiedObjectIds { get; }
        string ClassifiedObjectSubclasses { get; }
        Length Distance { get; }
        Temperature Temperature { get; }
    }
}
