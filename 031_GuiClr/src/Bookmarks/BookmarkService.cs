/*
 * Records a bookmark over a time range for a cluster and its devices by handing all arguments to
 * BookmarkSettings.AddBookmark.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;

namespace GuiClr.Bookmarks
{
    public class BookmarkService : IBookmarkService
    {
        public void AddBookmark(ClusterGid gid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices)  
        {
            BookmarkSettings.AddBookmark(gid, startTime, endTime, devices);
        }

    }
}
