/*
 * Factory that creates a new ISearchImageRequestor.
 */
namespace GuiClr.Search
{
    public interface ISearchImageRequestorFactory
    {
        ISearchImageRequestor Create();
    }
}
