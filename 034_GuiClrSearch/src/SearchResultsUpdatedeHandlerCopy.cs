/*
 * Callback for a batch of added results, with a query id and a completion flag.
 */
using GuiClr.App;
using GuiClr.Utils;

namespace GuiClr.Search
{
    public delegate void SearchResultsUpdatedeHandler<T>(System.Collections.Generic.IEnumerable<T> addedResults, uint queryId, bool isComplete);
}
