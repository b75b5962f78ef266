// Stand-in for the native client engine's bookmark view-control, the "legacy" bookmark controller
// that BookmarkControllerAdapter falls back to (the engine is a host program that is not rebuilt
// here; see README). It keeps the bookmarks it is handed in memory, answers the queries over them
// and raises the events the managed code waits for; every commit succeeds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App.Models.Interfaces;

namespace GuiClr.App.Bookmarks
{
    public class BookmarkVC : IBookmarkController
    {
        private readonly List<IBookmark> m_bookmarks = new List<IBookmark>();
        private IBookmark m_editing;

        public event VoidHandler ViewedRangeChanged;
        public event BoolHandler EditingBookmarkChanged;
        public event GidHandler BookmarkModified;
        public event GidHandler BookmarkRemoved;
        public event EagleClr.ErrorHandler CommitResult;

        public void SetViewedRange(ISet<DeviceGid> devices, DateTime startTime, DateTime endTime)
        {
            ViewedRangeChanged?.Invoke();
        }

        public Task<IEnumerable<IBookmark>> GetBookmarks(DeviceGid id, DateTime startTime, DateTime endTime, bool shouldRefresh)
        {
            return Task.FromResult<IEnumerable<IBookmark>>(m_bookmarks
                .Where(b => b.ContainsDevice(id) && b.StartTime <= endTime && b.EndTime >= startTime).ToList());
        }

        public Task<IEnumerable<IBookmark>> GetBookmarks(string matchString)
        {
            return Task.FromResult<IEnumerable<IBookmark>>(m_bookmarks.Where(b => Matches_(b.Name, matchString) || Matches_(b.Description, matchString)).ToList());
        }

        public Task<IBookmark> GetBookmark(BookmarkGid id)
        {
            return Task.FromResult(Find_(id));
        }

        public IBookmark GetEditingBookmark()
        {
            return m_editing;
        }

        public void BeginEdit(IBookmark bookmark)
        {
            SetEditing_(bookmark);
        }

        public void EditNewBookmark(IBookmark createdBookmark)
        {
            SetEditing_(createdBookmark);
        }

        public void ModifyBookmark(IBookmark bookmark)
        {
            SetEditing_(bookmark);
        }

        public Task AddBookmark(IBookmark bookmark)
        {
            Store_(bookmark);
            return Task.CompletedTask;
        }

        public Task CommitChanges()
        {
            if (m_editing != null)
                Store_(m_editing);
            SetEditing_(null);
            CommitResult?.Invoke(Error.Success);
            return Task.CompletedTask;
        }

        public void CancelChanges()
        {
            SetEditing_(null);
        }

        public Task RemoveBookmark(BookmarkGid id)
        {
            var bookmark = Find_(id);
            if (bookmark != null)
            {
                m_bookmarks.Remove(bookmark);
                BookmarkRemoved?.Invoke(id);
            }
            return Task.CompletedTask;
        }

        public Task BatchModifyAndCommit(List<IBookmark> bookmarks)
        {
            bookmarks.ForEach(Store_);
            CommitResult?.Invoke(Error.Success);
            return Task.CompletedTask;
        }

        public async Task BatchRemove(List<BookmarkGid> bookmarkIds)
        {
            foreach (var id in bookmarkIds)
                await RemoveBookmark(id);
        }

        public Task BatchAddBookmarks(List<IBookmark> bookmarks)
        {
            bookmarks.ForEach(Store_);
            CommitResult?.Invoke(Error.Success);
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }

        private static bool Matches_(string text, string matchString)
        {
            return text != null && text.IndexOf(matchString ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private IBookmark Find_(BookmarkGid id)
        {
            return m_bookmarks.FirstOrDefault(b => Equals(b.Id, id));
        }

        private void Store_(IBookmark bookmark)
        {
            var old = bookmark.Id == null ? null : Find_(bookmark.Id);
            if (old != null)
                m_bookmarks.Remove(old);
            m_bookmarks.Add(bookmark);
            BookmarkModified?.Invoke(bookmark.Id);
        }

        private void SetEditing_(IBookmark bookmark)
        {
            m_editing = bookmark;
            EditingBookmarkChanged?.Invoke(bookmark != null);
        }
    }
}
