using GuiClr.App.Bookmarks;

namespace GuiClr.Bookmarks
{
    /// <summary>
    /// Builds the bookmark controller the bookmark proxy, the bookmark search and the multi-bookmark
    /// dialog use: the engine's bookmark view-control wrapped by BookmarkControllerFactory's adapter.
    /// </summary>
    public class BookmarkVCAdapterFactory
    {
        public IBookmarkController CreateBookmarkControllerAdapter()
        {
            return new BookmarkControllerFactory().CreateBookmarkControllerAdapter(new BookmarkVC());
        }
    }
}
