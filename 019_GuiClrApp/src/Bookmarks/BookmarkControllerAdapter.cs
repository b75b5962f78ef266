/*
 * Presents one bookmark controller that combines a Tq bookmark client proxy with a legacy
 * controller. Reads ask the proxy first and merge in the legacy results, and proxy entries win
 * when IDs collide. Writes try the proxy first and hand the work to the legacy controller when the
 * proxy returns false. Batch calls split bookmarks by whether their cluster ID matches a system in
 * GuiManager's TqSystemCache. The adapter keeps its own pending editing bookmark and a creating
 * flag, which BeginEdit, EditNewBookmark and ModifyBookmark set and CommitChanges consumes. Legacy
 * events are re-raised as the adapter's own, hooked in the constructor and unhooked in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App.Models.Interfaces;
using Tranquility.Net;

namespace GuiClr.App.Bookmarks
{
	public class BookmarkControllerAdapter : IBookmarkController, IDisposable
	{
		/// <summary>
		/// These events are raised by the adapter itself and are also forwarded from the legacy
		/// controller's events of the same names.
		/// </summary>
		public event VoidHandler ViewedRangeChanged;
		public event BoolHandler EditingBookmarkChanged;
		public event GidHandler BookmarkModified;
		public event GidHandler BookmarkRemoved;
		public event EagleClr.ErrorHandler CommitResult;

		/// <summary>
		/// Subscribes to the legacy controller's events at once, so Dispose must be called to drop
		/// those subscriptions.
		/// </summary>
		public BookmarkControllerAdapter(IBookmarkController legacyBookmarkController, ITqBookmarkClientProxy tqBookmarkClientProxy)
		{
			m_legacyBookmarkController = legacyBookmarkController;
			m_bookmarkClientProxy = tqBookmarkClientProxy;
			HookUpEventsToLegacyController_();
		}

		/// <summary>
		/// The range is also recorded here so OnBookmarksChanged_ can tell whether a modified
		/// bookmark is on screen; device IDs are added to those from earlier calls, while the start
		/// and end times are replaced.
		/// </summary>
		public void SetViewedRange(ISet<DeviceGid> devices, DateTime startTime, DateTime endTime)
		{
			m_legacyBookmarkController.SetViewedRange(devices, startTime, endTime);
			m_viewDeviceIds.UnionWith(devices);
			m_viewRangeStartTime = startTime;
			m_viewRangeEndTime = endTime;
		}

		/// <summary>
		/// The proxy is awaited before the legacy controller is queried. If the pending editing
		/// bookmark covers this device and overlaps the range, it replaces any stored copy with the
		/// same ID, so the view shows unsaved edits.
		/// </summary>
		public async Task<IEnumerable<IBookmark>> GetBookmarks(DeviceGid id, DateTime startTime, DateTime endTime, bool shouldRefresh)
		{
			var bookmarksFromTranquility = await m_bookmarkClientProxy.GetBookmarks(id, startTime, endTime, shouldRefresh);
			var legacyBookmarks = await m_legacyBookmarkController.GetBookmarks(id, startTime, endTime, shouldRefresh);

			var allBookmarks = MergeBookmarksFromVcAndTq_(legacyBookmarks, bookmarksFromTranquility);

			return DoesEditingBookmarkMatchParams(id, startTime, endTime)
				? FilterIdsAndMergeBookmarkWithBookmarksList_(allBookmarks, m_editingBookmark)
				: allBookmarks;
		}

		/// <summary>
		/// Text search merges both sources but never injects the pending editing bookmark.
		/// </summary>
		public async Task<IEnumerable<IBookmark>> GetBookmarks(string matchString)
		{
			var bookmarksFromTranquility = await m_bookmarkClientProxy.GetBookmarks(matchString);
			var legacyBookmarks = await m_legacyBookmarkController.GetBookmarks(matchString);

			return MergeBookmarksFromVcAndTq_(legacyBookmarks, bookmarksFromTranquility);
		}

		/// <summary>
		/// A null from the proxy means the bookmark was not found there, so the legacy controller
		/// is asked instead.
		/// </summary>
		public async Task<IBookmark> GetBookmark(BookmarkGid id)
		{
			var bookmark = await m_bookmarkClientProxy.GetBookmark(id);
			if (bookmark != null)
			{
				return bookmark;
			}

			return await m_legacyBookmarkController.GetBookmark(id);
		}

		/// <summary>
		/// When the adapter holds no edit, the legacy controller's editing bookmark is returned,
		/// such as one handed over by a fallback commit.
		/// </summary>
		public IBookmark GetEditingBookmark()
		{
			return m_editingBookmark == null
				? m_legacyBookmarkController.GetEditingBookmark()
				: m_editingBookmark;
		}

		/// <summary>
		/// Clearing the flag makes CommitChanges call EditBookmark instead of AddBookmark.
		/// </summary>
		public void BeginEdit(IBookmark bookmark)
		{
			SetEditingBookmark_(bookmark);
			m_isCreatingBookmark = false;
		}

		public void EditNewBookmark(IBookmark createdBookmark)
		{
			SetEditingBookmark_(createdBookmark);
			m_isCreatingBookmark = true;
		}

		public void ModifyBookmark(IBookmark bookmark)
		{
			// Changes are ignored unless they target the bookmark currently being edited.
			if (m_editingBookmark == null || m_editingBookmark.Id != bookmark.Id)
			{
				return;
			}

			// A fresh ID is generated on every call from the first device's cluster and is used
			// only when that cluster differs. For example, a bookmark in cluster A whose first
			// device is now in cluster B gets a new ID in B and is committed as a new bookmark.
			// With no devices, newId is null and the bookmark keeps its ID.
			var newId = GenerateBookmarkGidAfterDeviceChanges_(bookmark);
			if (newId != null && newId.ToClusterGid != bookmark.Id.ToClusterGid)
			{
				// Moved to new cluster with different ID
				var newBookmark = bookmark.Clone();
				newBookmark.Id = newId;
				m_editingBookmark = newBookmark;
				m_isCreatingBookmark = true;
			}
			else
			{
				m_editingBookmark = bookmark;
			}

			
			// ViewedRangeChanged fires only when the bookmark overlaps the recorded view, and the
			// legacy controller is told of the change as well.
			OnBookmarksChanged_(new List<IBookmark> { bookmark });
			RaiseEditingBookmarkChanged_(false);
			m_legacyBookmarkController.ModifyBookmark(bookmark);
		}

		/// <summary>
		/// On proxy success the adapter reports OK itself. On failure the bookmark is passed to the
		/// legacy controller's edit-and-commit path, whose CommitResult reaches subscribers through
		/// the hooked handler. The pending edit is cleared in both branches.
		/// </summary>
		public async Task AddBookmark(IBookmark bookmark)
		{
			if (await m_bookmarkClientProxy.AddBookmark(bookmark))
			{
				m_editingBookmark = null;
				RaiseCommitResultHandler_(Error.OK);
				RaiseEditingBookmarkChanged_(false);
			}
			else
			{
				m_legacyBookmarkController.BeginEdit(bookmark);
				await m_legacyBookmarkController.CommitChanges();
				m_editingBookmark = null;
			}
		}

		public async Task CommitChanges()
		{
			// Needs a prior BeginEdit, EditNewBookmark or ModifyBookmark; otherwise it only logs
			// and raises no CommitResult.
			if (m_editingBookmark == null)
			{
				m_logger.Error("No valid changes pending to commit.");
				return;
			}

			if (m_isCreatingBookmark)
			{
				await AddBookmark(m_editingBookmark);
			}
			else
			{
				if (await m_bookmarkClientProxy.EditBookmark(m_editingBookmark))
				{
					m_editingBookmark = null;
					RaiseCommitResultHandler_(Error.OK);
					// Edits raise EditingBookmarkChanged with a refresh request, while
					// AddBookmark's success path passes false.
					RaiseEditingBookmarkChanged_(true);
				}
				else
				{
					m_legacyBookmarkController.BeginEdit(m_editingBookmark);
					await m_legacyBookmarkController.CommitChanges();
					m_editingBookmark = null;
				}
			}
		}

		public void CancelChanges()
		{
			// Without a local edit, the legacy controller is not told to cancel either.
			if (m_editingBookmark == null)
			{
				return;
			}

			m_editingBookmark = null;
			RaiseEditingBookmarkChanged_(false);
			m_legacyBookmarkController.CancelChanges();
		}

		public async Task RemoveBookmark(BookmarkGid id)
		{
			// The bookmark being edited cannot be removed; the call returns without touching
			// either store.
			if (m_editingBookmark?.Id == id)
			{
				return;
			}

			if (await m_bookmarkClientProxy.RemoveBookmark(id))
			{
				if (m_editingBookmark != null && m_editingBookmark.Id == id)
				{
					m_editingBookmark = null;
				}

				RaiseEditingBookmarkChanged_(true);
				RaiseBookmarkRemoved_(id);
			}
			else
			{
				await m_legacyBookmarkController.RemoveBookmark(id);
			}
		}

		/// <summary>
		/// Proxy-side bookmarks go out in one grouped call whose outcome is reported once as OK or
		/// GRPC_ERROR; the rest go to the legacy controller separately.
		/// </summary>
		public async Task BatchAddBookmarks(List<IBookmark> bookmarks)
		{
			SplitBookmarksListIntoLegacyAndTqSystem_(bookmarks, out var bookmarkMatchingTqSystemDictionary, out var addedLegacyBookmarks);

			if (bookmarkMatchingTqSystemDictionary.Any())
			{
				var result = await m_bookmarkClientProxy.AddBookmarks(bookmarkMatchingTqSystemDictionary);
				RaiseCommitResultHandler_(result ? Error.OK : Error.GRPC_ERROR);
			}

			if (addedLegacyBookmarks.Any())
			{
				await m_legacyBookmarkController.BatchAddBookmarks(addedLegacyBookmarks);
			}
		}

		public async Task BatchModifyAndCommit(List<IBookmark> bookmarks)
		{
			SplitBookmarksListIntoLegacyAndTqSystem_(bookmarks, out var bookmarkMatchingTqSystemDictionary, out var modifiedLegacyBookmarks);

			if (bookmarkMatchingTqSystemDictionary.Any())
			{
				var result = await m_bookmarkClientProxy.EditBookmarks(bookmarkMatchingTqSystemDictionary);
				RaiseCommitResultHandler_(result ? Error.OK : Error.GRPC_ERROR);
			}

			if (modifiedLegacyBookmarks.Any())
			{
				await m_legacyBookmarkController.BatchModifyAndCommit(modifiedLegacyBookmarks);
			}
		}

		public async Task BatchRemove(List<BookmarkGid> bookmarkIds)
		{
			// Uses the same cluster-to-system grouping as
			// SplitBookmarksListIntoLegacyAndTqSystem_, but for bare IDs.
			var removingBookmarksToTqSystemsMap = new Dictionary<TqSystem, List<BookmarkGid>>();
			var legacyBookmarkGids = new List<BookmarkGid>();

			var tqSystines = GuiManager.Instance.TqSystemCache.List().ToList();
			foreach (var bookmarkId in bookmarkIds)
			{
				var matchingTqSystem = tqSystines.FirstOrDefault(tqSystem => tqSystem._SystemId == bookmarkId.ToClusterGid.UuidString());
				if (matchingTqSystem != null)
				{
					if (removingBookmarksToTqSystemsMap.ContainsKey(matchingTqSystem))
					{
						removingBookmarksToTqSystemsMap[matchingTqSystem].Add(bookmarkId);
					}
					else
					{
						removingBookmarksToTqSystemsMap.Add(matchingTqSystem,new List<BookmarkGid> { bookmarkId });
					}
				}
				else
				{
					legacyBookmarkGids.Add(bookmarkId);
				}
			}

			if (removingBookmarksToTqSystemsMap.Any())
			{
				var result = await m_bookmarkClientProxy.RemoveBookmarks(removingBookmarksToTqSystemsMap);
				// On success ViewedRangeChanged fires once, then BookmarkRemoved fires for each
				// removed ID. On failure nothing is raised and those IDs are not retried through
				// the legacy controller.
				if (result)
				{
					RaiseViewedRangeChanged_();
					removingBookmarksToTqSystemsMap.Values.SelectMany(item => item).ToList().ForEach(RaiseBookmarkRemoved_);
				}
			}

			if (legacyBookmarkGids.Any())
			{
				await m_legacyBookmarkController.BatchRemove(legacyBookmarkGids);
			}
		}

		public void Dispose()
		{
			// Unhooks before disposing, so the legacy controller, which this adapter owns, cannot
			// call back into it during disposal.
			UnHookEventsFromLegacyController_();
			m_legacyBookmarkController?.Dispose();
		}


		#region private

		private void SetEditingBookmark_(IBookmark bookmark)
		{
			// Reference comparison; assigning the same instance again raises no event.
			if (m_editingBookmark == bookmark)
			{
				return;
			}

			m_editingBookmark = bookmark;
			RaiseEditingBookmarkChanged_(false);
		}

		private void HookUpEventsToLegacyController_()
		{
			m_legacyBookmarkController.ViewedRangeChanged += RaiseViewedRangeChanged_;
			m_legacyBookmarkController.EditingBookmarkChanged += RaiseEditingBookmarkChanged_;
			m_legacyBookmarkController.BookmarkModified += RaiseBookmarkModified_;
			m_legacyBookmarkController.BookmarkRemoved += RaiseBookmarkRemoved_;
			m_legacyBookmarkController.CommitResult += RaiseCommitResultHandler_;
		}
		
		private void UnHookEventsFromLegacyController_()
		{
			m_legacyBookmarkController.ViewedRangeChanged -= RaiseViewedRangeChanged_;
			m_legacyBookmarkController.EditingBookmarkChanged -= RaiseEditingBookmarkChanged_;
			m_legacyBookmarkController.BookmarkModified -= RaiseBookmarkModified_;
			m_legacyBookmarkController.BookmarkRemoved -= RaiseBookmarkRemoved_;
			m_legacyBookmarkController.CommitResult -= RaiseCommitResultHandler_;
		}
		
		private void RaiseViewedRangeChanged_()
		{
			ViewedRangeChanged?.Invoke();
		}

		private void RaiseEditingBookmarkChanged_(bool shouldRefresh)
		{
			EditingBookmarkChanged?.Invoke(shouldRefresh);
		}

		private void RaiseBookmarkModified_(Gid gid)
		{
			BookmarkModified?.Invoke(gid);
		}

		private void RaiseBookmarkRemoved_(Gid gid)
		{
			BookmarkRemoved?.Invoke(gid);
		}

		private void RaiseCommitResultHandler_(Error error)
		{
			CommitResult?.Invoke(error);
		}

		private void OnBookmarksChanged_(IList<IBookmark> changedBookmarks)
		{
			// The overlap test is strict: with a view of 10:00–11:00, a bookmark of 11:00–12:00 is
			// not counted. At least one of its devices must also be in the recorded device set.
			var changedBookmarksInView = changedBookmarks.Any(changedBookmark =>
				changedBookmark.Devices.Any(deviceGid => m_viewDeviceIds.Contains(deviceGid))
				&& changedBookmark.StartTime < m_viewRangeEndTime && changedBookmark.EndTime > m_viewRangeStartTime);

			if (changedBookmarksInView)
			{
				RaiseViewedRangeChanged_();
			}
		}
		
		private IEnumerable<IBookmark> MergeBookmarksFromVcAndTq_(IEnumerable<IBookmark> legacyBookmarks, IEnumerable<IBookmark> bookmarksFromTq)
		{
			if (!bookmarksFromTq.Any())
			{
				return legacyBookmarks;
			}

			if (!legacyBookmarks.Any())
			{
				return bookmarksFromTq;
			}
            
			// Proxy entries win on duplicate IDs: legacy {1,2} and proxy {2,3} give proxy 2, proxy
			// 3 and legacy 1. ToDictionary throws ArgumentException if the proxy returns two
			// bookmarks with the same ID.
			var retVal = bookmarksFromTq.ToDictionary(bookmarkFromTq => bookmarkFromTq.Id);
			foreach (var bookmark in legacyBookmarks)
			{
				if (!retVal.ContainsKey(bookmark.Id))
				{
					retVal.Add(bookmark.Id, bookmark);
				}
			}
    
			return retVal.Values.ToList();
		}
		
		
		private List<IBookmark> FilterIdsAndMergeBookmarkWithBookmarksList_(IEnumerable<IBookmark> bookmarks, IBookmark editingBookmark)
		{
			// Any stored copy of the editing bookmark is dropped, and the pending version is
			// appended at the end.
			var retVal = bookmarks.Where(bookmark => editingBookmark.Id != bookmark.Id).ToList();
			retVal.Add(editingBookmark);
			return retVal;
		}
		
		private bool DoesEditingBookmarkMatchParams(DeviceGid deviceGid, DateTime startTime, DateTime endTime)
		{
			// The bounds are inclusive, unlike OnBookmarksChanged_: a query of 10:00–11:00 matches
			// an editing bookmark of 11:00–12:00.
			return m_editingBookmark != null
			       && m_editingBookmark.Devices.Contains(deviceGid)
			       && m_editingBookmark.StartTime <= endTime
			       && m_editingBookmark.EndTime >= startTime;
		}

		private void SplitBookmarksListIntoLegacyAndTqSystem_(List<IBookmark> bookmarks, 
			out Dictionary<TqSystem, List<IBookmark>> bookmarkMatchingTqSystemDictionary, 
			out List<IBookmark> legacyBookmarks)
		{
			bookmarkMatchingTqSystemDictionary = new Dictionary<TqSystem, List<IBookmark>>();
			legacyBookmarks = new List<IBookmark>();
			
			// A bookmark goes to the first system whose _SystemId equals the UUID string of its
			// cluster ID; unmatched bookmarks, or all of them when the cache is empty, go to the
			// legacy list.
			var tqSystines = GuiManager.Instance.TqSystemCache.List().ToList();
			foreach (var bookmark in bookmarks)
			{
				var matchingTqSystem = tqSystines.FirstOrDefault(tqSystem => tqSystem._SystemId == bookmark.Id.ToClusterGid.UuidString());
				if (matchingTqSystem != null)
				{
					if (bookmarkMatchingTqSystemDictionary.ContainsKey(matchingTqSystem))
					{
						bookmarkMatchingTqSystemDictionary[matchingTqSystem].Add(bookmark);
					}
					else
					{
						bookmarkMatchingTqSystemDictionary.Add(matchingTqSystem, new List<IBookmark> { bookmark });
					}
				}
				else
				{
					legacyBookmarks.Add(bookmark);
				}
			}
		}
		
		private BookmarkGid GenerateBookmarkGidAfterDeviceChanges_(IBookmark bookmark)
		{
			// Returns null when the bookmark has no devices; otherwise it returns a new random
			// UUID in the first device's cluster.
			var deviceGid = bookmark.Devices.FirstOrDefault();
			if (deviceGid == null)
			{
				return null;
			}

			return new BookmarkGid(Uuid.Generate(), deviceGid.ToClusterGid);
		}

		#endregion
		
		private static readonly Logger m_logger = new Logger(typeof(BookmarkControllerAdapter).FullName);
		private DateTime m_viewRangeStartTime;
		private DateTime m_viewRangeEndTime;

		private readonly HashSet<DeviceGid> m_viewDeviceIds = new HashSet<DeviceGid>();
		private readonly IBookmarkController m_legacyBookmarkController;
		private readonly ITqBookmarkClientProxy m_bookmarkClientProxy;

		/// <summary>
		/// The pending local edit, or null when none exists; commit, cancel and the success paths
		/// clear it.
		/// </summary>
		private IBookmark m_editingBookmark;

		/// <summary>
		/// Selects AddBookmark versus EditBookmark when CommitChanges runs.
		/// </summary>
		private bool m_isCreatingBookmark;
	}
}
