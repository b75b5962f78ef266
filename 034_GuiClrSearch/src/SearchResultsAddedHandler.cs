/*
 * Callback signatures that each receive a list of newly added results of type T.
 */
using GuiClr.App;
using System.Collections.Generic;

namespace GuiClr.Search
{
    public delegate void SearchResultsAddedHandler<T>(List<T> addedResults);
    public delegate void SearchSessionResultsAddedHandler<T>(List<T> addedResults);
}
