/*
 * Contract for a search over a set of devices and a time window, with an aggregation choice,
 * cloning and an empty value. SearchParameterSetOps sets times and devices on clones, so Clone
 * must not share that state with the original.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
    public interface ISearchParameters<T> where T : SearchResult
    {
        IEnumerable<DeviceGid> DeviceGids { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        SearchResultAggregationType AggregationType { get; set; }
        ISearchParameters<T> Clone();
        bool IsEmpty { get; }
        ISearchParameters<T> EmptySearchParameters { get; }
    }   
}
