namespace GuiClr.App.Bookmarks
{
    /// <summary>
    /// Makes the bookmark controller the bookmark dialogs and the bookmark search use: the
    /// engine's bookmark controller (for sites without Tranquility) wrapped by the adapter that
    /// tries Tranquility first.
    /// </summary>
    public class BookmarkVCAdapterFactory
    {
        public IBookmarkController CreateBookmarkControllerAdapter()
        {
            return new BookmarkControllerFactory().CreateBookmarkControllerAdapter(new BookmarkVC());
        }
    }
}
