using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Bookmarks
{
    /// <summary>
    /// A new bookmark on a site over the given devices and time (034's multi-bookmark dialog makes
    /// one per result, then names and describes it); it gets a fresh id in the site and is created
    /// now, unprotected, with no name or description yet.
    /// </summary>
    public class Bookmark : GuiClr.App.Models.Bookmark
    {
        public Bookmark(ClusterGid clusterGid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices)
            : base(new BookmarkGid(Uuid.Generate(), clusterGid), string.Empty, startTime, endTime, DateTime.UtcNow, false, string.Empty, devices, null, string.Empty)
        {
        }
    }
}
