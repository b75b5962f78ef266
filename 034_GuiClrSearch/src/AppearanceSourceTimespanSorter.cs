/*
 * Two comparers for sorting AppearanceSearchParameters: one orders by the absolute gap between
 * StartTime and TimeStamp, the other by StartTime alone. Both put a null item before any non-null
 * one and treat two nulls as equal.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
    public class AppearanceSourceTimespanSorter : IComparer<AppearanceSearchParameters>
    {
        public int Compare(AppearanceSearchParameters appearanceParamsA, AppearanceSearchParameters appearanceParamsB)
        {
            if (appearanceParamsA == null)
            {
                if (appearanceParamsB == null)
                {
                    return 0;
                }
                return -1;
            }

            //  ... b is null.
            if (appearanceParamsB == null)
            {
                return 1;
            }

            // Duration makes the gap absolute, so a StartTime an hour before its TimeStamp ranks
            // the same as one an hour after.
            var firstTimespan = (appearanceParamsA.StartTime - appearanceParamsA.TimeStamp).Duration();
            var secondTimespan = (appearanceParamsB.StartTime - appearanceParamsB.TimeStamp).Duration();

            // A smaller gap compares lower, so an ascending sort puts the parameters closest to
            // their TimeStamp first.
            return firstTimespan.CompareTo(secondTimespan);
        }
    }

    public class SearchParametersStartTimeSorter : IComparer<AppearanceSearchParameters>
    {
        public int Compare(AppearanceSearchParameters searchParamsA, AppearanceSearchParameters searchParamsB)
        {
            if (searchParamsA == null)
            {
                if (searchParamsB == null)
                {
                    return 0;
                }
                return -1;
            }

            //  ... b is null.
            if (searchParamsB == null)
            {
                return 1;
            }

            return searchParamsA.StartTime.CompareTo(searchParamsB.StartTime);
        }
    }
}
