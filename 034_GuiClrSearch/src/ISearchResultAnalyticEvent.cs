/*
 * Analytic event search result: activity type, name, area, classified object ids and subclasses,
 * and measured distance and temperature.
 */
using EagleCs;
using GuiClr.App.Enums;
using GuiClr.Utils;
using System.Collections.Generic;

namespace GuiClr.Search
{
    public interface ISearchResultAnalyticEvent : ISearchResult
    {
        AnalyticsActivityType ActivityType { get; }
        string EventName { get; }
        string Area { get; }
        List<uint> ClassifiedObjectIds { get; }
        string ClassifiedObjectSubclasses { get; }
        Length Distance { get; }
        Temperature Temperature { get; }
    }
}
