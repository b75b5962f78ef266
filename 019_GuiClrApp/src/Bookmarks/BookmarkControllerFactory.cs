/*
 * Builds bookmark objects: every call creates a new client proxy over a fresh GidLookupService and
 * GidFactory, and the adapter pairs the given legacy controller with such a proxy.
 */
namespace GuiClr.App.Bookmarks
{
    using GuiClr.App.Gids;

    public class BookmarkControllerFactory : IBookmarkControllerFactory
    {
        public ITqBookmarkClientProxy CreateBookmarkClientProxy()
        {
            return new TqBookmarkClientProxy(new GidLookupService(new GidFactory()));
        }

        public IBookmarkController CreateBookmarkControllerAdapter(IBookmarkController legacyBookmarkController)
        {
            return new BookmarkControllerAdapter(legacyBookmarkController, CreateBookmarkClientProxy());
        }
    }
}
