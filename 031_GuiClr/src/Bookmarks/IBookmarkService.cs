/*
 * Declares one operation that adds a bookmark over a time range for a cluster's devices.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;

namespace GuiClr.Bookmarks
{
    public interface IBookmarkService
    {
        void AddBookmark(ClusterGid gid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices);
    }
}
