using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Bookmarks;
using GuiClr.App.Models.Interfaces;
using GuiClr.Bookmarks;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// A bookmark is edited as the bookmark dialog does it (BookmarkSettings.EditBookmark): the
    /// adapter fetches it, BookmarkVcProxy begins the edit, takes the changed copy and commits. On a
    /// site without Tranquility the adapter hands the work to the legacy (engine) controller.
    /// </summary>
    public class BookmarkEditTests
    {
        private class Observer : IBookmarkVcObserver
        {
            public readonly List<Error> Results = new List<Error>();
            public void OnCommitResult(Error error) { Results.Add(error); }
            public void OnEditBookmarkChanged(bool shouldRefresh) { }
        }

        /// <summary>The Tranquility side of a site that does not serve it: nothing found, every write refused.</summary>
        private static ITqBookmarkClientProxy NoTranquility_()
        {
            return new Fake<ITqBookmarkClientProxy>(new Dictionary<string, Func<object[], object>>
            {
                ["GetBookmark"] = a => Task.FromResult<IBookmark>(null),
                ["AddBookmark"] = a => Task.FromResult(false),
                ["EditBookmark"] = a => Task.FromResult(false),
                ["RemoveBookmark"] = a => Task.FromResult(false),
            }).Instance;
        }

        private static Bookmark NewBookmark_(string name)
        {
            var site = Gids.New<ClusterGid>(GidType.Cluster);
            var camera = Gids.New<DeviceGid>(GidType.Device);
            var start = new DateTime(2026, 5, 4, 9, 0, 0, DateTimeKind.Utc);
            return new Bookmark(new BookmarkGid(Uuid.Generate(), site), name, start, start.AddMinutes(2), start, false, "", new List<DeviceGid> { camera }, null, "admin");
        }

        [Fact]
        public async Task An_edit_on_a_site_without_tranquility_is_committed_by_the_legacy_controller()
        {
            using (var adapter = new BookmarkControllerAdapter(new BookmarkVC(), NoTranquility_()))
            using (var proxy = new BookmarkVcProxy(adapter))
            {
                var added = NewBookmark_("Lobby");
                await adapter.AddBookmark(added);
                var observer = new Observer();
                proxy.AttachObserver(observer);

                var bookmark = await adapter.GetBookmark(added.Id);
                proxy.BeginEdit(bookmark);
                var edited = bookmark.Clone();
                edited.Name = "Lobby, door forced";
                proxy.ModifyBookmark(edited);
                await proxy.CommitChanges();

                Assert.True(ErrorUtil.IsSuccess(Assert.Single(observer.Results)));
                Assert.Equal("Lobby, door forced", (await adapter.GetBookmark(added.Id)).Name);
            }
        }

        [Fact]
        public async Task An_edit_the_legacy_controller_committed_is_no_longer_being_edited()
        {
            using (var adapter = new BookmarkControllerAdapter(new BookmarkVC(), NoTranquility_()))
            {
                var added = NewBookmark_("Dock");
                await adapter.AddBookmark(added);

                var edited = (await adapter.GetBookmark(added.Id)).Clone();
                adapter.BeginEdit(edited);
                edited.Name = "Dock, east door";
                await adapter.CommitChanges();

                Assert.Null(adapter.GetEditingBookmark());
                Assert.Equal("Dock, east door", (await adapter.GetBookmark(added.Id)).Name);

                // A new bookmark the legacy controller stored is done with too.
                var created = NewBookmark_("Yard");
                adapter.EditNewBookmark(created);
                await adapter.CommitChanges();

                Assert.Null(adapter.GetEditingBookmark());
                Assert.NotNull(await adapter.GetBookmark(created.Id));
            }
        }

        [Fact]
        public async Task A_bookmark_added_through_one_controller_reaches_the_listeners_of_another()
        {
            // The timeline and an open bookmark list each make their own adapter (BookmarkVCAdapterFactory).
            using (var timeline = new BookmarkControllerAdapter(new BookmarkVC(), NoTranquility_()))
            using (var list = new BookmarkControllerAdapter(new BookmarkVC(), NoTranquility_()))
            {
                var heard = new List<Gid>();
                list.BookmarkModified += heard.Add;
                list.BookmarkRemoved += heard.Add;

                var added = NewBookmark_("Gate");
                await timeline.AddBookmark(added);
                await timeline.RemoveBookmark(added.Id);

                Assert.Equal(new Gid[] { added.Id, added.Id }, heard);
            }
        }

        [Fact]
        public async Task A_bookmark_open_for_editing_is_not_removed_and_a_commit_without_an_edit_reports_nothing()
        {
            using (var adapter = new BookmarkControllerAdapter(new BookmarkVC(), NoTranquility_()))
            {
                var added = NewBookmark_("Parking");
                await adapter.AddBookmark(added);
                var results = new List<Error>();
                adapter.CommitResult += results.Add;

                adapter.BeginEdit(await adapter.GetBookmark(added.Id));
                await adapter.RemoveBookmark(added.Id);
                Assert.NotNull(await adapter.GetBookmark(added.Id));

                adapter.CancelChanges();
                await adapter.CommitChanges();
                Assert.Empty(results);

                await adapter.RemoveBookmark(added.Id);
                Assert.Null(await adapter.GetBookmark(added.Id));
                Assert.True(ErrorUtil.IsSuccess(Assert.Single(results)));
            }
        }
    }
}
