using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Bookmarks;
using GuiClr.App.Models;
using GuiClr.Controls;
using Localization = EagleClr.Localization;
using StackPanel = System.Windows.Controls.StackPanel;

namespace GuiClr.Bookmarks
{
    /// <summary>
    /// The bookmark dialog the timeline and the view window open to add a bookmark over a time range
    /// of some cameras: it asks for a name and a description and commits the bookmark through the
    /// bookmark controller. HasInstance is true while it is open.
    /// </summary>
    public static class BookmarkSettings
    {
        private static int ms_openCount;

        public static bool HasInstance
        {
            get { return ms_openCount > 0; }
        }

        /// <summary>
        /// Edits a bookmark's name and description in the same dialog: the controller fetches the
        /// bookmark, begins the edit, takes the changed copy and commits it (or cancels).
        /// </summary>
        public static async void EditBookmark(BookmarkGid id)
        {
            IBookmarkController controller = new BookmarkVCAdapterFactory().CreateBookmarkControllerAdapter();
            var proxy = new BookmarkVcProxy(controller);
            try
            {
                var bookmark = await controller.GetBookmark(id);
                if (bookmark == null)
                    return;
                proxy.BeginEdit(bookmark);

                TextBox name = new TextBox { Text = bookmark.Name };
                TextBox description = new TextBox { AcceptsReturn = true, MinLines = 3, Text = bookmark.Description };
                if (!ShowDialog_(name, description))
                {
                    proxy.CancelChanges();
                    return;
                }

                controller.CommitResult += OnCommitResult_;
                var edited = bookmark.Clone();
                edited.Name = name.Text;
                edited.Description = description.Text;
                proxy.ModifyBookmark(edited);
                await proxy.CommitChanges();
            }
            finally
            {
                proxy.Dispose();
                controller.Dispose();
            }
        }

        private static bool ShowDialog_(TextBox name, TextBox description)
        {
            StackPanel content = new StackPanel();
            content.Children.Add(new Label { Content = Localization.GetString("BookmarkName").ToString() });
            content.Children.Add(name);
            content.Children.Add(new Label { Content = Localization.GetString("BookmarkDescription").ToString() });
            content.Children.Add(description);

            ms_openCount++;
            try
            {
                return DialogManager.ShowModalMessageBox(content, Localization.GetString("BookmarkSettingsTitle").ToString(), DialogManager.Buttons.OkCancel);
            }
            finally
            {
                ms_openCount--;
            }
        }

        private static void OnCommitResult_(Error error)
        {
            if (!ErrorUtil.IsSuccess(error))
                DialogManager.ShowModalMessageBox(Localization.GetString("BookmarkSaveError").ToString(), null, DialogManager.Buttons.OK, DialogManager.Icon.Error);
        }

        public static async void AddBookmark(ClusterGid gid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices)
        {
            TextBox name = new TextBox();
            TextBox description = new TextBox { AcceptsReturn = true, MinLines = 3 };
            if (!ShowDialog_(name, description))
                return;

            IBookmarkController controller = new BookmarkVCAdapterFactory().CreateBookmarkControllerAdapter();
            controller.CommitResult += OnCommitResult_;
            var bookmark = new Bookmark(new BookmarkGid(Uuid.Generate(), gid), name.Text, startTime, endTime, DateTime.Now, false,
                description.Text, devices.ToList(), GuiManager.Instance.PermissionsManager.GetUserId(gid), null);
            try
            {
                await controller.AddBookmark(bookmark);
            }
            finally
            {
                controller.Dispose();
            }
        }
    }
}
