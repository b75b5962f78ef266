/*
 * Server-facing bookmark calls, all asynchronous: queries return a list or a single bookmark, and
 * every add, edit and remove returns a bool result.
 */
using GuiClr.App.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.App.Bookmarks
{
    public interface ITqBookmarkClientProxy
    {
        Task<List<IBookmark>> GetBookmarks(DeviceGid deviceGid, DateTime startTime, DateTime endTime, bool shouldRefresh);
        Task<List<IBookmark>> GetBookmarks(string matchString);
        Task<IBookmark> GetBookmark(BookmarkGid bookmarkGid);
        Task<bool> AddBookmark(IBookmark addedBookmark);
        /// <summary>
        /// The batch forms take bookmarks or ids already grouped by TqSystem, so a mixed list has
        /// to be split per system before the call.
        /// </summary>
        Task<bool> AddBookmarks(Dictionary<global::Tranquility.Net.TqSystem, List<IBookmark>> bookmarksToTqSystemDictionary);
        Task<bool> EditBookmark(IBookmark editingBookmark);
        Task<bool> EditBookmarks(Dictionary<global::Tranquility.Net.TqSystem, List<IBookmark>> bookmarksToTqSystemDictionary);
        Task<bool> RemoveBookmark(BookmarkGid bookmarkGid);
        Task<bool> RemoveBookmarks(Dictionary<global::Tranquility.Net.TqSystem, List<BookmarkGid>> bookmarkGidsToTqSystemDictionary);
    }
}
