/*
 * Represents an editable, named bookmark over a time span, tied to a set of devices and to the
 * user who owns it, with a protection flag. Start, end, a TimeRange and a read-only Duration all
 * describe the span, and the interface leaves keeping them consistent to implementations. Cloning
 * yields another IBookmark.
 */
using EagleCs;
using System;
using System.Collections.Generic;

namespace GuiClr.App.Models.Interfaces
{
    public interface IBookmark : ICloneable<IBookmark>
    {
        BookmarkGid Id { get; set; }
        string Name { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        DateTime CreationTime { get; set; }
        TimeRange TimeRange { get; set; }
        TimeSpan Duration { get; }
        bool IsProtected { get; set; }
        string Description { get; set; }
        IEnumerable<DeviceGid> Devices { get; set; }
        UserGid UserGid { get; set; }
        string UserName { get; set; }

        bool ContainsDevice(DeviceGid id);
    }
}
