/*
 * Gathers the object ids of starring result items whose device is among the given devices, either
 * for one device list or for several clips at once.
 */
using GuiClr.App;
using GuiClr.Search.Thumbnails;

using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ViewWindow.Export.Helpers
{
    public static class BlurringHelper
    {
        public static List<uint> GetObjectIds(IEnumerable<ClipInfo> clips, List<IStarringResultItem> resultItems)
        {
            var result = new List<uint>();
            // Ids are appended per clip without merging, so an item matched by two clips appears
            // twice.
            foreach (var clip in clips)
            {
                result.AddRange(GetObjectIds(clip.Devices, resultItems));
            }
            return result;
        }

        public static List<uint> GetObjectIds(IList<DeviceGid> devices, List<IStarringResultItem> resultItems)
        {
            var result = new List<uint>();
            // An empty result list or device list yields an empty list.
            if (!resultItems.Any())
                return result;

            if (!devices.Any())
                return result;

            var devicesInClips = devices.Distinct();
            result = resultItems.Where(res => devicesInClips.Contains(res.DeviceId)).Select(res=>res.ObjectId).ToList();
            return result;
        }
    }
}
