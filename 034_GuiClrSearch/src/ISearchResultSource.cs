/*
 * Describes a result source that defines equality and checks whether search parameters match it.
 */
using GuiClr.App;
using System;

namespace GuiClr.Search
{
    public interface ISearchResultSource<T> where T : SearchResult 
    {
        bool Equals(Object obj);
        bool ParametersMatchesSource(ISearchParameters<T> searchParameter);
    }
}
