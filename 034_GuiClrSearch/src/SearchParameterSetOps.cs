/*
 * Treats search parameters as sets of device and time-range pairs, and splits, subtracts,
 * intersects, tests and merges them. Most operations first break multi-device parameters into one
 * clone per device and work on each device's ranges. MergeSearchParametersByTimeRange_ then
 * rejoins pieces that share an identical start and end into multi-device parameters. Every result
 * is a Clone of an input with its devices and times reassigned. MergeOverlappingSearchParameters_
 * changes EndTime on the objects it receives, and it is only given such clones.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Search
{
    public static class SearchParameterSetOps
    {
        /// <summary>
        /// Cuts the window into consecutive pieces no longer than maxSplitTimeSpan, each a clone
        /// with the same devices, and the last piece may be shorter. A non-positive split length, a
        /// zero-length window, or a split length covering the whole window returns the input object
        /// itself as the only element. Example: 00:00 to 01:00 with 25 minutes gives 00:00–00:25,
        /// 00:25–00:50 and 00:50–01:00.
        /// </summary>
        public static IEnumerable<ISearchParameters<T>> SplitSearchParameters<T>(ISearchParameters<T> parameters, TimeSpan maxSplitTimeSpan) where T : SearchResult
        {
            List<ISearchParameters<T>> splitParameters = new List<ISearchParameters<T>>();

            if (maxSplitTimeSpan.TotalMilliseconds <= 0 || (parameters.EndTime - parameters.StartTime).Duration().TotalMilliseconds <= 0)
            {
                splitParameters.Add(parameters);
                return splitParameters;
            }

            
            var totalSearchTimespan = (parameters.EndTime - parameters.StartTime).Duration();
            if (maxSplitTimeSpan >= totalSearchTimespan)
            {
                splitParameters.Add(parameters);
                return splitParameters;
            }

            for (var timeSpan = parameters.StartTime; timeSpan < parameters.EndTime; )
            {
                var splitParams = parameters.Clone();

                splitParams.StartTime = timeSpan;
                // Clamps the last piece to EndTime. A step landing exactly on EndTime takes the
                // else branch, gets the same end, and the loop still stops.
                if (timeSpan.Add(maxSplitTimeSpan) > parameters.EndTime)
                {
                    splitParams.EndTime = parameters.EndTime;
                    timeSpan = parameters.EndTime;
                }
                else
                {
                    splitParams.EndTime = timeSpan.Add(maxSplitTimeSpan);
                    timeSpan = timeSpan.Add(maxSplitTimeSpan);
                }
                splitParameters.Add(splitParams);
            }


            return splitParameters;
        }

        /// <summary>
        /// Removes B's device and time coverage from A, one device of A at a time. A device not in
        /// B keeps A's whole window. A shared device keeps the part of A's window outside B's,
        /// which may be none, one piece or two. Example: {d1,d2} 10:00–12:00 minus {d1} 10:30–11:00
        /// gives d1 at 10:00–10:30 and 11:00–12:00, plus d2 at 10:00–12:00.
        /// </summary>
        public static IEnumerable<ISearchParameters<T>> Subtract<T>(this ISearchParameters<T> searchParamsA, ISearchParameters<T> searchParamsB) where T : SearchResult
        {
            List<ISearchParameters<T>> newParams = new List<ISearchParameters<T>>();
            foreach (var deviceGid in searchParamsA.DeviceGids)
            {
                if (searchParamsB.DeviceGids.Contains(deviceGid))
                {
                    // The comparisons are strict, so a B ending exactly at A's start fails here.
                    // It reaches the start-overlap branch below, which cuts from B.EndTime and so
                    // still keeps all of A.
                    if (searchParamsB.EndTime < searchParamsA.StartTime || searchParamsB.StartTime > searchParamsA.EndTime)
                    {
                        var tempParam = searchParamsA.Clone();
                        tempParam.DeviceGids = new List<DeviceGid>() { deviceGid };
                        newParams.Add(tempParam);
                        continue;
                    }
                    else if (searchParamsB.StartTime > searchParamsA.StartTime && searchParamsB.EndTime < searchParamsA.EndTime)
                    {
                        var compositeParam1 = searchParamsA.Clone();
                        compositeParam1.DeviceGids = new List<DeviceGid>() { deviceGid };
                        compositeParam1.StartTime = searchParamsA.StartTime;
                        compositeParam1.EndTime = searchParamsB.StartTime;

                        var compositeParam2 = searchParamsA.Clone();
                        compositeParam2.DeviceGids = new List<DeviceGid>() { deviceGid };
                        compositeParam2.StartTime = searchParamsB.EndTime;
                        compositeParam2.EndTime = searchParamsA.EndTime;
                        newParams.Add(compositeParam1);
                        newParams.Add(compositeParam2);
                        continue;
                    }
                    else if (searchParamsB.StartTime <= searchParamsA.StartTime && searchParamsB.EndTime < searchParamsA.EndTime)
                    {
                        var tempParam = searchParamsA.Clone();
                        tempParam.DeviceGids = new List<DeviceGid>() { deviceGid };
                        tempParam.StartTime = searchParamsB.EndTime;
                        tempParam.EndTime = searchParamsA.EndTime;
                        newParams.Add(tempParam);
                        continue;
                    }
                    else if (searchParamsB.StartTime > searchParamsA.StartTime && searchParamsB.EndTime >= searchParamsA.EndTime)
                    {
                        var tempParam = searchParamsA.Clone();
                        tempParam.DeviceGids = new List<DeviceGid>() { deviceGid };
                        tempParam.StartTime = searchParamsA.StartTime;
                        tempParam.EndTime = searchParamsB.StartTime;
                        newParams.Add(tempParam);
                        continue;
                    }
                    else
                        continue;
                    
                }
                else
                {
                    var tempParam = searchParamsA.Clone();
                    tempParam.DeviceGids = new List<DeviceGid>() {deviceGid};
                    newParams.Add(tempParam);
                    continue;
                }
            }

            // Pieces for different devices with the same start and end are rejoined into one
            // parameter, while differing ranges stay separate.
            return MergeSearchParametersByTimeRange_(newParams);
        }

        /// <summary>
        /// For each device, finds where that device's searches overlap, and the whole body runs
        /// only once the result is enumerated. A device named by one search yields that search
        /// alone, as a single-device clone, unless it is empty. A device with several searches
        /// yields each non-empty pairwise intersection and none of the searches themselves.
        /// Example: d1 at 10–12, 11–13 and 14–15 yields only 11–12.
        /// </summary>
        public static IEnumerable<ISearchParameters<T>> GetAllIntersections<T>(IEnumerable<ISearchParameters<T>> parameterSet) where T : SearchResult
        {
            Dictionary<DeviceGid, List<ISearchParameters<T>>> deviceSearchDictionary = new Dictionary<DeviceGid, List<ISearchParameters<T>>>();

            //Sort the parameters by device id, so each list within the dict represents a set of parameters for a single device
            parameterSet.ToList().ForEach(search =>
                search.DeviceGids.ToList().ForEach(dev => 
                    {
                        // Narrowing each clone to one device makes every pairwise intersection
                        // below a single-device search.
                        var searchForDevice = search.Clone();
                        searchForDevice.DeviceGids = new List<DeviceGid>(){dev};
                        if (!deviceSearchDictionary.ContainsKey(dev))
                            deviceSearchDictionary[dev] = new List<ISearchParameters<T>>();
                        deviceSearchDictionary[dev].Add(searchForDevice);
                    }));

            var intersections = deviceSearchDictionary.Values.Where(s => s.Any());
            foreach (var list in intersections)
            {
                if (list.Count() == 1)
                {
                    if (list.First().IsEmpty)
                        continue;
                    yield return list.First();
                }

                // Starting j after i intersects each unordered pair once and never a search with
                // itself, and a one-item list skips these loops.
                for (var i = 0; i < list.Count(); ++i)
                {
                    for (var j = i + 1; j < list.Count(); ++j)
                    {
                        var intersection = list.ElementAt(i).Intersection(list.ElementAt(j));
                        if (intersection.IsEmpty)
                            continue;
                        yield return intersection;
                    }
                }
            }

        }

        #region Set Funcs

        /// <summary>
        /// Returns a new ISearchParameters object that is the intersection of param1 and param2.
        /// If the times are disjoint or if the device gids have no IDs in common, returns the empty ISearchParameter.
        /// </summary>
        /// <typeparam name="T"> Search result type </typeparam>
        /// <param name="param1"> First search parameters </param>
        /// <param name="param2"> Second search parameters </param>
        /// <returns> The overlapping time range and the common device gids, or the empty search parameters.
        ///</returns>
        public static ISearchParameters<T> Intersection<T>(this ISearchParameters<T> param1, ISearchParameters<T> param2) where T :  SearchResult
        {
            // A null second operand gives param1's empty value instead of throwing.
            if(param2 == null)
            {
                return param1.EmptySearchParameters;
            }
            var newParam = param1.Clone();
            // The later start and the earlier end bound the overlap. Example: 09:00–11:00 {d1,d2}
            // with 10:00–12:00 {d2,d3} gives 10:00–11:00 {d2}.
            newParam.StartTime = (param1.StartTime > param2.StartTime) ? param1.StartTime : param2.StartTime;
            newParam.EndTime = (param1.EndTime < param2.EndTime) ? param1.EndTime : param2.EndTime;

            var tempList = new List<DeviceGid>();
            foreach (var devid in param2.DeviceGids)
            {
                if (param1.DeviceGids.Contains(devid))
                {
                    tempList.Add(devid);
                }
            }

            newParam.DeviceGids = tempList;
            // Ranges that only touch, with start equal to end, count as disjoint.
            if (newParam.StartTime >= newParam.EndTime || !newParam.DeviceGids.Any())
            {
                return param1.EmptySearchParameters;
            }

            return newParam;
        }


        /// <summary>
        /// Tests whether p2 lies within p1: p2's window must sit inside p1's, with equal ends
        /// allowed, and each device of p2 must be in p1. A p2 with no devices passes the device
        /// test, so only its times decide.
        /// </summary>
        public static bool IsSubSet<T>(this ISearchParameters<T> p1, ISearchParameters<T> p2) where T : SearchResult
        {
            if (p2.StartTime < p1.StartTime)
                return false;
            if (p2.EndTime > p1.EndTime)
                return false;

            //Are there devices in p2 that are not in p1, if so p2 is not a subset of p1
            if (p2.DeviceGids.Any(param => !p1.DeviceGids.Contains(param)))
                return false;

            return true;
        }

        /// <summary>
        /// Reduces searches to fewer ones covering the same device and time pairs. It splits them
        /// per device, joins each device's overlapping or touching ranges, regroups identical
        /// ranges and repeats. Example: {d1} 10–11, {d1} 10:30–12 and {d2} 10–12 become one {d1,d2}
        /// 10–12. Empty input returns an empty list.
        /// </summary>
        public static List<ISearchParameters<T>> MergeSearchParameters<T>(IEnumerable<ISearchParameters<T>> searchesToMerge) where T : SearchResult
        {
            var deviceSearchDictionary = new Dictionary<DeviceGid, List<ISearchParameters<T>>>();
            foreach (var search in searchesToMerge)
            {
                foreach (var deviceGid in search.DeviceGids)
                {
                    if (!deviceSearchDictionary.ContainsKey(deviceGid))
                    {
                        deviceSearchDictionary[deviceGid] = new List<ISearchParameters<T>>();
                    }
                    var tempSearch = search.Clone();
                    tempSearch.DeviceGids = new List<DeviceGid>() { deviceGid };
                    deviceSearchDictionary[deviceGid].Add(tempSearch);
                }
            }

            //For each grouping of devices, merge the overlapping timespans.
            List<ISearchParameters<T>> newList = new List<ISearchParameters<T>>();
            foreach (var searchList in deviceSearchDictionary)
            {
                // Each per-device list has at least one item, which
                // MergeOverlappingSearchParameters_ needs because it begins with First.
                var tempSearchList = MergeOverlappingSearchParameters_(searchList.Value).ToList();
                foreach (var parameters in tempSearchList)
                {
                    // The copy holds the merged values in an object separate from the one in the
                    // per-device list.
                    var tempSearch = parameters.Clone();
                    tempSearch.DeviceGids = parameters.DeviceGids;
                    tempSearch.StartTime = parameters.StartTime;
                    tempSearch.EndTime = parameters.EndTime;
                    newList.Add(tempSearch);
                }
            }

            //Now, merge the different device parameters by time range, if possible
            newList = MergeSearchParametersByTimeRange_(newList).ToList();

            //Where the merging process completed the changes required.
            if (newList.Count == 1 || newList.Count == searchesToMerge.Count())
            {
                // Recursion stops once a single search remains or a pass leaves the count
                // unchanged, and searchesToMerge is enumerated again for that count.
                return newList;
            }

            //Keep optimizing if our merging strategy was successful.
            return MergeSearchParameters(newList);



        }

        /// <summary>
        /// Groups searches whose start and end are exactly equal and yields one clone per group
        /// with the distinct union of their devices. Other settings, such as AggregationType, come
        /// from the group's first item.
        /// </summary>
        private static IEnumerable<ISearchParameters<T>> MergeSearchParametersByTimeRange_<T>(IEnumerable<ISearchParameters<T>> searchesToMerge) where T : SearchResult
        {
            var paramsTimeRange = searchesToMerge.GroupBy(parameter => new { parameter.StartTime, parameter.EndTime });
            foreach (var paramGroup in paramsTimeRange)
            {
                var newParam = paramGroup.First().Clone();
                var deviceList = new List<DeviceGid>();
                foreach (var param in paramGroup)
                {
                    deviceList.AddRange(param.DeviceGids);
                }
                newParam.DeviceGids = deviceList.Distinct();
                yield return newParam;
            }
        }

        /// <summary>
        /// Joins one device's ranges into non-overlapping runs in start order, and ranges that only
        /// touch are joined too. Example: 10–11, 10:30–12 and 13–14 give 10–12 and 13–14. A range
        /// lying inside the current run leaves its end unchanged.
        /// </summary>
        private static IEnumerable<ISearchParameters<T>> MergeOverlappingSearchParameters_<T>(IEnumerable<ISearchParameters<T>> searchesToMerge) where T : SearchResult
        {
            //Lets sort our parameters by starttime so we can quickly combine merged parameters with the new parameters
            searchesToMerge = searchesToMerge.ToList().OrderBy(p => p.StartTime);

            // First throws on empty input.
            var mergedParameter = searchesToMerge.First();
            //For each parameter, if the combined StartTime and EndTime of the parameter is within the current merged parameter, set the
            //merged end time to the searchParameter's endTime, only if it exceeds it.
            //If no overlap occurs, yield the merged parameter by itself and start another merge with the current paramater.
            foreach (var parameter in searchesToMerge.Skip(1))
            {
                // Starts and ends are compared after conversion to local time, and an extended end
                // is stored as given, without conversion.
                if (parameter.StartTime.ToLocalTime() <= mergedParameter.EndTime.ToLocalTime()) //overlapping parameters
                {
                    if (mergedParameter.EndTime.ToLocalTime() < parameter.EndTime.ToLocalTime())
                        mergedParameter.EndTime = parameter.EndTime;
                }
                else
                {
                    // A gap closes the current run, and the next run starts from this parameter.
                    yield return mergedParameter;
                    mergedParameter = parameter;
                }
            }

            yield return mergedParameter;
        }
        #endregion
    }
    
}
