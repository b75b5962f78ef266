using System;

namespace GuiClr.SavedViews
{
    /// <summary>
    /// Play state of a saved view's playback: the stream time and speed at the moment the state
    /// was applied, so another client can work out where playback is now.
    /// </summary>
    public class TransportSettings
    {
        public TransportSettings(PlayState state, DateTime streamGroupTime, SetTimeType timeMatching,
            EagleCs.TimeRange cacheRange, float speed, DateTime timeStateApplied)
        {
            State = state;
            StreamGroupTime = streamGroupTime;
            TimeMatching = timeMatching;
            CacheRange = cacheRange;
            Speed = speed;
            TimeStateApplied = timeStateApplied;
        }

        public unsafe TransportSettings(CmnSys.SavedViews.TransportSettings* native)
            : this(Convert.ToManaged(NativeModule.GetPlayState(native)), NativeModule.GetStreamGroupTime(native),
                   Convert.ToManaged(NativeModule.GetTimeMatching(native)),
                   new EagleCs.TimeRange(NativeModule.GetCacheStart(native), NativeModule.GetCacheEnd(native)),
                   NativeModule.GetSpeed(native), NativeModule.GetTimeStateApplied(native))
        {
        }

        public PlayState State { get; private set; }
        public DateTime StreamGroupTime { get; private set; }
        public SetTimeType TimeMatching { get; private set; }
        public EagleCs.TimeRange CacheRange { get; private set; }
        public float Speed { get; private set; }
        public DateTime TimeStateApplied { get; private set; }

        /// <summary>
        /// A new view starts paused at the current time, at normal speed.
        /// </summary>
        public static TransportSettings Default()
        {
            DateTime now = DateTime.Now;
            return new TransportSettings(PlayState.Pause, now, SetTimeType.closest, new EagleCs.TimeRange(now, now), 1.0f, now);
        }
    }
}
