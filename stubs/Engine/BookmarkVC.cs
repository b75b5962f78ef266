// Stand-in for the native client engine's bookmark view controller, the legacy controller behind
// 019's BookmarkControllerAdapter for sites that do not serve Tranquility (the engine is a host
// program that is not rebuilt here; see README). The engine kept the site's bookmarks in its
// directory; this stand-in keeps them in memory for the session, commits an edit at once and
// raises the controller events the adapter forwards: a bookmark stored or removed through one
// controller is reported to the listeners of every controller (an open bookmark list hears an edit
// made from the timeline), as the engine reported its directory's changes.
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
        private static readonly Dictionary<BookmarkGid, IBookmark> s_bookmarks = new Dictionary<BookmarkGid, IBookmark>();
        private IBookmark m_editingBookmark;

        public event VoidHandler ViewedRangeChanged;
        public event BoolHandler EditingBookmarkChanged;
        private static GidHandler s_bookmarkModified;
        private static GidHandler s_bookmarkRemoved;
        public event GidHandler BookmarkModified { add { lock (s_bookmarks) s_bookmarkModified += value; } remove { lock (s_bookmarks) s_bookmarkModified -= value; } }
        public event GidHandler BookmarkRemoved { add { lock (s_bookmarks) s_bookmarkRemoved += value; } remove { lock (s_bookmarks) s_bookmarkRemoved -= value; } }
        public event EagleClr.ErrorHandler CommitResult;

        public void SetViewedRange(ISet<DeviceGid> devices, DateTime startTime, DateTime endTime)
        {
            ViewedRangeChanged?.Invoke();
        }

        public Task<IEnumerable<IBookmark>> GetBookmarks(DeviceGid id, DateTime startTime, DateTime endTime, bool shouldRefresh)
        {
            return Task.FromResult(Select_(b => b.ContainsDevice(id) && b.StartTime < endTime && b.EndTime > startTime));
        }

        public Task<IEnumerable<IBookmark>> GetBookmarks(string matchString)
        {
            return Task.FromResult(Select_(b => string.IsNullOrEmpty(matchString)
                || (b.Name ?? "").IndexOf(matchString, StringComparison.CurrentCultureIgnoreCase) >= 0
                || (b.Description ?? "").IndexOf(matchString, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        public Task<IBookmark> GetBookmark(BookmarkGid id)
        {
            lock (s_bookmarks)
            {
                IBookmark bookmark;
                return Task.FromResult(s_bookmarks.TryGetValue(id, out bookmark) ? bookmark.Clone() : null);
            }
        }

        public IBookmark GetEditingBookmark()
        {
            return m_editingBookmark;
        }

        public void BeginEdit(IBookmark bookmark)
        {
            m_editingBookmark = bookmark;
            EditingBookmarkChanged?.Invoke(false);
        }

        public void EditNewBookmark(IBookmark createdBookmark)
        {
            BeginEdit(createdBookmark);
        }

        public void ModifyBookmark(IBookmark bookmark)
        {
            if (m_editingBookmark != null && m_editingBookmark.Id == bookmark.Id)
                m_editingBookmark = bookmark;
        }

        public Task AddBookmark(IBookmark bookmark)
        {
            Store_(bookmark);
            CommitResult?.Invoke(Error.Success);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stores the bookmark being edited; with none, the commit reports NotFound.
        /// </summary>
        public Task CommitChanges()
        {
            IBookmark bookmark = m_editingBookmark;
            m_editingBookmark = null;
            if (bookmark == null)
            {
                CommitResult?.Invoke(Error.NotFound);
                return Task.CompletedTask;
            }
            Store_(bookmark);
            CommitResult?.Invoke(Error.Success);
            EditingBookmarkChanged?.Invoke(true);
            return Task.CompletedTask;
        }

        public void CancelChanges()
        {
            m_editingBookmark = null;
            EditingBookmarkChanged?.Invoke(false);
        }

        public Task RemoveBookmark(BookmarkGid id)
        {
            bool removed;
            lock (s_bookmarks)
                removed = s_bookmarks.Remove(id);
            if (removed)
                s_bookmarkRemoved?.Invoke(id);
            CommitResult?.Invoke(removed ? Error.Success : Error.NotFound);
            return Task.CompletedTask;
        }

        public Task BatchModifyAndCommit(List<IBookmark> bookmarks)
        {
            foreach (IBookmark bookmark in bookmarks)
                Store_(bookmark);
            CommitResult?.Invoke(Error.Success);
            return Task.CompletedTask;
        }

        public Task BatchRemove(List<BookmarkGid> bookmarkIds)
        {
            foreach (BookmarkGid id in bookmarkIds)
            {
                bool removed;
                lock (s_bookmarks)
                    removed = s_bookmarks.Remove(id);
                if (removed)
                    s_bookmarkRemoved?.Invoke(id);
            }
            CommitResult?.Invoke(Error.Success);
            return Task.CompletedTask;
        }

        public Task BatchAddBookmarks(List<IBookmark> bookmarks)
        {
            return BatchModifyAndCommit(bookmarks);
        }

        public void Dispose()
        {
        }

        private void Store_(IBookmark bookmark)
        {
            lock (s_bookmarks)
                s_bookmarks[bookmark.Id] = bookmark.Clone();
            s_bookmarkModified?.Invoke(bookmark.Id);
        }

        private static IEnumerable<IBookmark> Select_(Func<IBookmark, bool> match)
        {
            lock (s_bookmarks)
                return s_bookmarks.Values.Where(match).Select(b => b.Clone()).ToList();
        }
    }
}
