using System;
using System.Runtime.InteropServices;

/// <summary>
/// Reads and fills the native saved-view structures that the engine hands over. The engine lays
/// them out plainly: a rect as left, top, width, height floats; a panel region as Nx, Ny, Nz
/// floats; transport settings as below, times in UTC ticks.
/// </summary>
internal unsafe partial class NativeModule
{
    [StructLayout(LayoutKind.Sequential)]
    private struct Rect_t
    {
        public float left, top, width, height;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct PanelRoi_t
    {
        public float nx, ny, nz;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct TransportSettings_t
    {
        public CmnSys.SavedViews.PlayState_t state;
        public long streamGroupTime;
        public CmnSys.SetTimeType_t timeMatching;
        public long cacheStart;
        public long cacheEnd;
        public float speed;
        public long timeStateApplied;
    }

    public static float GetRectLeft(CmnSys.NativeRect* rect) { return ((Rect_t*)rect)->left; }
    public static float GetRectTop(CmnSys.NativeRect* rect) { return ((Rect_t*)rect)->top; }
    public static float GetRectWidth(CmnSys.NativeRect* rect) { return ((Rect_t*)rect)->width; }
    public static float GetRectHeight(CmnSys.NativeRect* rect) { return ((Rect_t*)rect)->height; }

    public static void SetPanelRoi(CmnSys.SavedViews.PanelRoi_t* roi, float nx, float ny, float nz)
    {
        PanelRoi_t* p = (PanelRoi_t*)roi;
        p->nx = nx;
        p->ny = ny;
        p->nz = nz;
    }

    public static CmnSys.SavedViews.PlayState_t GetPlayState(CmnSys.SavedViews.TransportSettings* ts) { return ((TransportSettings_t*)ts)->state; }
    public static DateTime GetStreamGroupTime(CmnSys.SavedViews.TransportSettings* ts) { return ToLocal_(((TransportSettings_t*)ts)->streamGroupTime); }
    public static CmnSys.SetTimeType_t GetTimeMatching(CmnSys.SavedViews.TransportSettings* ts) { return ((TransportSettings_t*)ts)->timeMatching; }
    public static DateTime GetCacheStart(CmnSys.SavedViews.TransportSettings* ts) { return ToLocal_(((TransportSettings_t*)ts)->cacheStart); }
    public static DateTime GetCacheEnd(CmnSys.SavedViews.TransportSettings* ts) { return ToLocal_(((TransportSettings_t*)ts)->cacheEnd); }
    public static float GetSpeed(CmnSys.SavedViews.TransportSettings* ts) { return ((TransportSettings_t*)ts)->speed; }
    public static DateTime GetTimeStateApplied(CmnSys.SavedViews.TransportSettings* ts) { return ToLocal_(((TransportSettings_t*)ts)->timeStateApplied); }

    private static DateTime ToLocal_(long utcTicks)
    {
        return new DateTime(utcTicks, DateTimeKind.Utc).ToLocalTime();
    }
}
