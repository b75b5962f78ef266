/*
 * Creates a bookmark client proxy, and wraps an existing bookmark controller in an adapter with
 * the same interface.
 */
using GuiClr.App.Models.Interfaces;

namespace GuiClr.App.Bookmarks
{
    public interface IBookmarkControllerFactory
    {
        ITqBookmarkClientProxy CreateBookmarkClientProxy();

        IBookmarkController CreateBookmarkControllerAdapter(IBookmarkController legacyBookmarkController);
    }
}
