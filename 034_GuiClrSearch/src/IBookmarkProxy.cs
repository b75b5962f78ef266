/*
 * Read-only view of a bookmark's name, time span, devices and creator; only IsProtected and the
 * wrapped Bookmark can be set.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;
using GuiClr.App.Models.Interfaces;

namespace GuiClr.Search
{
    public interface IBookmarkProxy
    {
        BookmarkGid Id { get; }
        string Name { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        TimeSpan Duration { get; }
        bool IsProtected { get; set; }
        string Description { get; }
        IEnumerable<DeviceGid> Devices { get; }
        GuiClr.App.UserGid UserGid { get; }
        string UserName { get; }
        DateTime CreationTime { get; }

        IBookmark Bookmark { get; set; }
    }
}
