/*
 * Fetches, filters, creates, edits and deletes bookmarks held on the Tranquility systems in
 * GuiManager's TqSystemCache. Single-bookmark operations find their system by matching the
 * bookmark's cluster UUID against each cached system's _SystemId; the batch operations take the
 * system directly as the dictionary key. Reads follow each system's "rel/bookmarks" link and turn
 * every result into an IBookmark through m_gidLookupService. Edits and deletes first re-read that
 * list and then act on the matching item's own "rel/edit" or "rel/delete" link. Batch methods
 * start every request before awaiting any, and return true only if every response succeeds.
 */
using GuiClr.App.Gids;
using GuiClr.App.Models.Extensions;
using Tranquility.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.App.Models.Interfaces;
using GuiClr.Utils;
using EagleClr;

namespace GuiClr.App.Bookmarks
{
    public class TqBookmarkClientProxy : ITqBookmarkClientProxy
    {
        /// <summary>
        /// The lookup service is kept for converting Tranquility bookmarks into models, which every
        /// read path does.
        /// </summary>
        public TqBookmarkClientProxy(IGidLookupService gidLookupService)
        {
            m_gidLookupService = gidLookupService;
        }

        public async Task<List<IBookmark>> GetBookmarks(DeviceGid deviceGid, DateTime startTime, DateTime endTime,
            bool shouldRefresh)
        {
            // With shouldRefresh the list calls go through Fresh() before GetAsync; otherwise
            // plain GetAsync is used.
            var allBookmarks = await GetAllBookmarksFromAllSystems_(shouldRefresh);
            // Keeps bookmarks on the device that overlap the window, using strict comparisons.
            // With a 10:00–11:00 window, a bookmark from 9:30 to 10:00 is dropped, and one from
            // 9:30 to 10:01 is kept.
            return allBookmarks.Where(bookmark => bookmark.Devices.Contains(deviceGid)
                                                  && bookmark.EndTime > startTime
                                                  && bookmark.StartTime < endTime).ToList();
        }

        public async Task<List<IBookmark>> GetBookmarks(string matchString)
        {
            var allBookmarks = await GetAllBookmarksFromAllSystems_(false);

            return allBookmarks.Where(bookmark => IsBookmarkMatchingString_(matchString, bookmark)).ToList();
        }

        public async Task<IBookmark> GetBookmark(BookmarkGid bookmarkGid)
        {
            // A null system means the bookmark's cluster is not in the cache, so the method
            // returns null rather than querying anything.
            var tqSystem = GetTqSystemMatchingBookmarkId_(bookmarkGid);

            if (tqSystem == null)
            {
                return null;
            }

            var tqBookmarks = await tqSystem.UseRel("rel/bookmarks").GetAsync<TqBookmarks>();

            var bookmarksFromTranquility = new List<IBookmark>();
            // Every bookmark on the system is converted one at a time before the Id match, so the
            // cost grows with the size of the system's list.
            foreach (var bookmark in tqBookmarks.Bookmarks)
            {
                bookmarksFromTranquility.Add(await bookmark.ToModel(m_gidLookupService));
            }

            return bookmarksFromTranquility.FirstOrDefault(bookmark => bookmark.Id == bookmarkGid);
        }

        public async Task<bool> AddBookmark(IBookmark addedBookmark)
        {
            var tqSystem = GetTqSystemMatchingBookmarkId_(addedBookmark.Id);

            if (tqSystem == null)
            {
                return false;
            }

            var tqNewBookmark = addedBookmark.ToTqNewBookmark();
            // The result is only the response's IsSuccessful flag; the created bookmark is not
            // read back.
            return (await tqSystem.UseRel("rel/bookmarks").PostAsync(tqNewBookmark)).IsSuccessful;
        }

        public async Task<bool> AddBookmarks(Dictionary<TqSystem, List<IBookmark>> bookmarksToTqSystemDictionary)
        {
            var requests = new List<Task<TqResponse>>();

            foreach (var bookmarksToTqSystem in bookmarksToTqSystemDictionary)
            {
                var tqSystem = bookmarksToTqSystem.Key;
                foreach (var bookmark in bookmarksToTqSystem.Value)
                {
                    requests.Add(tqSystem.UseRel("rel/bookmarks").PostAsync(bookmark.ToTqNewBookmark()));
                }
            }

            var results = await Task.WhenAll(requests);
            // An empty dictionary posts nothing and yields true, because All over no results is
            // true.
            return results.All(result => result.IsSuccessful);
        }

        public async Task<bool> EditBookmark(IBookmark editingBookmark)
        {
            var tqSystem = GetTqSystemMatchingBookmarkId_(editingBookmark.Id);

            if (tqSystem == null)
            {
                return false;
            }

            var tqBookmarks = await tqSystem.UseRel("rel/bookmarks").GetAsync<TqBookmarks>();

            // A bookmark whose Id matches but which lacks a "rel/edit" link counts as not found,
            // and the method returns false.
            var tqBookmark = tqBookmarks.Bookmarks.Find(bookmark =>
                (bookmark.Id == editingBookmark.Id.GidAsString) && bookmark.HasRel("rel/edit"));

            if (tqBookmark == null)
            {
                return false;
            }

            var tqBookmarkPatch = editingBookmark.ToTqBookmarkPatch();
            return (await tqBookmark.PatchAsync(tqBookmarkPatch)).IsSuccessful;
        }

        public async Task<bool> EditBookmarks(Dictionary<TqSystem, List<IBookmark>> bookmarksToTqSystemDictionary)
        {
            var requests = new List<Task<TqResponse>>();

            foreach (var bookmarksToTqSystem in bookmarksToTqSystemDictionary)
            {
                var tqSystem = bookmarksToTqSystem.Key;

                // Each system's list is awaited in turn before its patches are queued, so list
                // reads are sequential while the patches overlap.
                var tqBookmarks = await tqSystem.UseRel("rel/bookmarks").GetAsync<TqBookmarks>();
                foreach (var editingBookmark in bookmarksToTqSystem.Value)
                {
                    var tqBookmark = tqBookmarks.Bookmarks.Find(bookmark =>
                        (bookmark.Id == editingBookmark.Id.GidAsString) && bookmark.HasRel("rel/edit"));

                    if (tqBookmark == null)
                    {
                        // One missing or non-editable bookmark ends the whole batch with false,
                        // before any queued patch result is awaited.
                        return false;
                    }

                    var tqBookmarkPatch = editingBookmark.ToTqBookmarkPatch();
                    requests.Add(tqBookmark.PatchAsync(tqBookmarkPatch));
                }
            }

            var results = await Task.WhenAll(requests);
            return results.All(result => result.IsSuccessful);
        }

        public async Task<bool> RemoveBookmark(BookmarkGid bookmarkGid)
        {
            var tqSystem = GetTqSystemMatchingBookmarkId_(bookmarkGid);

            if (tqSystem == null)
            {
                return false;
            }

            var tqBookmarks = await tqSystem.UseRel("rel/bookmarks").GetAsync<TqBookmarks>();
            // Unlike editing, the match here is on Id alone, with no check that a "rel/delete"
            // link exists.
            var tqBookmark = tqBookmarks.Bookmarks.FirstOrDefault(bookmark => bookmark.Id ==
                bookmarkGid.GidAsString);

            if (tqBookmark == null)
            {
                return false;
            }

            return (await tqBookmark.UseRel("rel/delete").DeleteAsync()).IsSuccessful;
        }

        public async Task<bool> RemoveBookmarks(Dictionary<TqSystem,
            List<BookmarkGid>> bookmarkGidsToTqSystemDictionary)
        {
            var requests = new List<Task<TqResponse>>();

            foreach (var bookmarkGidsToTqSystem in bookmarkGidsToTqSystemDictionary)
            {
                var tqBookmarks = await bookmarkGidsToTqSystem.Key
                                                              .UseRel("rel/bookmarks")
                                                              .GetAsync<TqBookmarks>();

                foreach (var bookmarkGids in bookmarkGidsToTqSystem.Value)
                {
                    var tqBookmark = tqBookmarks.Bookmarks.FirstOrDefault(bookmark => bookmark.Id ==
                        bookmarkGids.GidAsString);

                    if (tqBookmark == null)
                    {
                        // As with EditBookmarks, an unknown Id returns false at once, and delete
                        // requests already queued are not awaited.
                        return false;
                    }

                    requests.Add(tqBookmark.UseRel("rel/delete").DeleteAsync());
                }
            }

            var results = await Task.WhenAll(requests);
            return results.All(result => result.IsSuccessful);
        }

        private async Task<List<IBookmark>> GetAllBookmarksFromAllSystems_(bool shouldRefresh)
        {
            var systems = GuiManager.Instance.TqSystemCache.List();
            // The Select is lazy, so no request starts until Task.WhenAll enumerates it.
            var allBookmarksRequests = shouldRefresh ?
                systems.Select(system => system.UseRel("rel/bookmarks").Fresh().GetAsync<TqBookmarks>()) :
                systems.Select(system => system.UseRel("rel/bookmarks").GetAsync<TqBookmarks>());

            var bookmarks = new List<IBookmark>();
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the conversions below
                // run where the caller started.
                var results = await Task.WhenAll(allBookmarksRequests).ConfigureAwait(true);
                foreach (var result in results)
                {
                    foreach (var bookmark in result.Bookmarks)
                    {
                        bookmarks.Add(await bookmark.ToModel(m_gidLookupService));
                    }
                }
            }
            catch (TqHttpException e)
            {
                // A TqHttpException is logged and swallowed. If WhenAll throws it, the list
                // returned is empty rather than partial per system.
                m_logger.Error($"Tq requests to all systems failed! {e.TqError}");
            }

            return bookmarks;
        }

        private bool IsBookmarkMatchingString_(string matchString, IBookmark bookmark)
        {
            // Device checks are whole-string equality ignoring case: first the raw device id, then
            // the catalog entity's name.
            foreach (var deviceGid in bookmark.Devices)
            {
                if (deviceGid.DeviceIdString.Equals(matchString, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                if (GuiManager.Instance.SystemCatalog.GetEntity(deviceGid).Name.Equals(matchString,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            // Name, description and user name are tested with the StringCompareIgnoreCase
            // extension, and any one of them is enough.
            var isNamingMatch = bookmark.Name.StringCompareIgnoreCase(matchString);
            var isDescriptionMatch = bookmark.Description.StringCompareIgnoreCase(matchString);
            var isUserNameMatch = bookmark.UserName.StringCompareIgnoreCase(matchString);

            return isNamingMatch || isUserNameMatch || isDescriptionMatch;
        }

        private TqSystem GetTqSystemMatchingBookmarkId_(BookmarkGid bookmarkId)
        {
            // Returns the first cached system whose _SystemId equals the UUID string of the
            // bookmark's cluster gid, or null when none does.
            return GuiManager.Instance.TqSystemCache.List().FirstOrDefault(t => t._SystemId ==
                bookmarkId.ToClusterGid.UuidString());
        }

        private readonly Logger m_logger = new Logger("GuiClr.App.Bookmarks.TqBookmarkClientProxy");
        private readonly IGidLookupService m_gidLookupService;
    }
}
