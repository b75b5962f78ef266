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

        public static async void AddBookmark(ClusterGid gid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices)
        {
            TextBox name = new TextBox();
            TextBox description = new TextBox { AcceptsReturn = true, MinLines = 3 };
            StackPanel content = new StackPanel();
            content.Children.Add(new Label { Content = Localization.GetString("BookmarkName").ToString() });
            content.Children.Add(name);
            content.Children.Add(new Label { Content = Localization.GetString("BookmarkDescription").ToString() });
            content.Children.Add(description);

            bool ok;
            ms_openCount++;
            try
            {
                ok = DialogManager.ShowModalMessageBox(content, Localization.GetString("BookmarkSettingsTitle").ToString(), DialogManager.Buttons.OkCancel);
            }
            finally
            {
                ms_openCount--;
            }
            if (!ok)
                return;

            IBookmarkController controller = new BookmarkVCAdapterFactory().CreateBookmarkControllerAdapter();
            controller.CommitResult += error =>
            {
                if (!ErrorUtil.IsSuccess(error))
                    DialogManager.ShowModalMessageBox(Localization.GetString("BookmarkSaveError").ToString(), null, DialogManager.Buttons.OK, DialogManager.Icon.Error);
            };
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
