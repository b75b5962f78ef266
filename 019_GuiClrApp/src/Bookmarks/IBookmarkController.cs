/*
 * Bookmark controller contract: it reads bookmarks by device and time window, by text match or by
 * id. It stages single edits to be committed or cancelled, applies batch changes, and reports
 * changes through events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App.Models.Interfaces;

namespace GuiClr.App.Bookmarks
{
    public interface IBookmarkController : IDisposable
    {
        void SetViewedRange(ISet<DeviceGid> devices, DateTime startTime, DateTime endTime);
        /// <summary>
        /// shouldRefresh is passed along with the window. The proxy's device query takes the same
        /// flag, but the text-match overload has none.
        /// </summary>
        Task<IEnumerable<IBookmark>> GetBookmarks(DeviceGid id, DateTime startTime, DateTime endTime, bool shouldRefresh);
        Task<IEnumerable<IBookmark>> GetBookmarks(string matchString);
        Task<IBookmark> GetBookmark(BookmarkGid id);
        IBookmark GetEditingBookmark();
        void BeginEdit(IBookmark bookmark);
        void EditNewBookmark(IBookmark createdBookmark);
        void ModifyBookmark(IBookmark bookmark);
        Task AddBookmark(IBookmark bookmark);
        Task CommitChanges();
        void CancelChanges();
        Task RemoveBookmark(BookmarkGid id);
        Task BatchModifyAndCommit(List<IBookmark> bookmarks);  // Edit changes committed immediately to database.
        Task BatchRemove(List<BookmarkGid> bookmarkIds);       // Changes committed immediately to database.

        /// <summary>
        /// Adds bookmarks. Does not save to server.
        /// </summary>
        Task BatchAddBookmarks(List<IBookmark> bookmarks);

        event VoidHandler ViewedRangeChanged;
        event BoolHandler EditingBookmarkChanged;
        /// <summary>
        /// BookmarkModified and BookmarkRemoved share GidHandler, while EditingBookmarkChanged
        /// passes a bool.
        /// </summary>
        event GidHandler BookmarkModified;
        event GidHandler BookmarkRemoved;
        event EagleClr.ErrorHandler CommitResult;
    }
}
