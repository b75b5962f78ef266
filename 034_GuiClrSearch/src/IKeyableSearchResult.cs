/*
 * Gives typed access to the wrapped result, where T must derive from SearchResult.
 */
using GuiClr.App;

namespace GuiClr.Search
{
    public interface IKeyableSearchResult<T> where T : SearchResult
    {
        T Result { get; }
    }
}
