using System;
using System.Collections.Generic;
using GuiClr.Directory;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// The expiry kinds a face watch list offers its new faces, each with its text: none, or a
    /// duration.
    /// </summary>
    public static class WatchListExpiryOptions
    {
        public static List<Tuple<AppearanceWatchExpiry, string>> ExpiryOptions => new List<Tuple<AppearanceWatchExpiry, string>>
        {
            new Tuple<AppearanceWatchExpiry, string>(AppearanceWatchExpiry.None, (string)Localization.GetString("AppearanceWatchExpiryNone")),
            new Tuple<AppearanceWatchExpiry, string>(AppearanceWatchExpiry.Duration, (string)Localization.GetString("AppearanceWatchExpiryDuration")),
        };
    }
}
