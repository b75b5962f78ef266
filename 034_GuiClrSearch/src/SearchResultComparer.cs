using System.Collections.Generic;

namespace GuiClr.Search
{
    /// <summary>
    /// The order appearance search results are listed in: the results' own order (best
    /// confidence first, then time, then object); a missing result sorts first.
    /// </summary>
    public class SearchResultComparer : IComparer<SearchResultAppearance>
    {
        private static readonly SearchResultComparer ms_comparer = new SearchResultComparer();

        public static SearchResultComparer GetSearchResultComparer()
        {
            return ms_comparer;
        }

        public int Compare(SearchResultAppearance x, SearchResultAppearance y)
        {
            if (ReferenceEquals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            return x.CompareTo(y);
        }
    }
}
