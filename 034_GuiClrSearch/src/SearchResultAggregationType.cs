/*
 * Choices for combining results: None, Minumum, Maximum or Mean.
 */
using GuiClr.App;

namespace GuiClr.Search
{
    public enum SearchResultAggregationType
    {
        None,
        Minumum,
        Maximum,
        Mean
    }
}
