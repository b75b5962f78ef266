using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Bookmarks
{
    /// <summary>
    /// The bookmark model (019's) under the name the bookmark dialogs in this namespace use. 034's
    /// multi-bookmark dialog makes one per result with the site, times and devices, then names and
    /// describes it: it gets a fresh id in the site and is created now, unprotected.
    /// </summary>
    public class Bookmark : GuiClr.App.Models.Bookmark
    {
        public Bookmark(ClusterGid clusterGid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices)
            : this(new BookmarkGid(Uuid.Generate(), clusterGid), string.Empty, startTime, endTime, DateTime.Now, false, string.Empty, devices, null, string.Empty)
        {
        }

        public Bookmark(BookmarkGid id, string name, DateTime startTime, DateTime endTime, DateTime creationTime, bool isProtected,
                        string description, IEnumerable<DeviceGid> devices, UserGid userGid, string userName)
            : base(id, name, startTime, endTime, creationTime, isProtected, description, devices, userGid, userName)
        {
        }
    }
}
