/*
 * Builds export clips lazily from result items, padding each item's start and end times and
 * stretching any range with no duration by one second.
 */
using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.App.Clips;

namespace GuiClr.Search.Thumbnails
{
    public static class ResultItemOps
    {
        /// <summary>
        /// Read once when the class is first used, so later changes to the setting are not picked
        /// up.
        /// </summary>
        private static readonly int k_exportTimePaddingSeconds =
            GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.ExportTimePaddingSeconds);

        public static IEnumerable<IClip> CreateClipsFromSearchResults(IEnumerable<IResultItem> results,
            TimeSpan startTimePadding, TimeSpan endTimePadding)
        {
            foreach (var result in results)
            {
                IClip clip = new GuiClr.App.Clips.Clip(result.DeviceId, new EagleCs.TimeRange(result.StartTime.Add(startTimePadding),
                    result.EndTime.Add(endTimePadding)));
                // Example: start and end both at 10:00:05 with zero padding give no duration, so
                // the clip is rebuilt to end at 10:00:06.
                if (!clip.TimeRange.HasDuration)
                {
                    clip = new GuiClr.App.Clips.Clip(result.DeviceId, new EagleCs.TimeRange(result.StartTime.Add(startTimePadding),
                        result.EndTime.Add(endTimePadding).AddSeconds(1)));
                }

                yield return clip;
            }
        }

        public static IEnumerable<IClip> CreateClipsFromSearchResults(IEnumerable<IResultItem> results)
        {
            // Padding is symmetric. With a setting of 5, a result from 10:00:00 to 10:00:10 gives
            // a clip from 09:59:55 to 10:00:15.
            return CreateClipsFromSearchResults(results, TimeSpan.FromSeconds(-k_exportTimePaddingSeconds),
                TimeSpan.FromSeconds(k_exportTimePaddingSeconds));
        }
    }
}
