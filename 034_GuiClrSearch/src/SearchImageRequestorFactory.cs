/*
 * Factory that returns a new SearchImageRequestor on each Create call, behind the
 * ISearchImageRequestorFactory interface.
 */
namespace GuiClr.Search
{
    public class SearchImageRequestorFactory : ISearchImageRequestorFactory
    {
        #region ISearchImageRequestorFactory Members

        public ISearchImageRequestor Create()
        {
            return new SearchImageRequestor();
        }

        #endregion
    }
}
