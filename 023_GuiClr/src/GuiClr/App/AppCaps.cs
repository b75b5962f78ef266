namespace GuiClr.App
{
    /// <summary>
    /// The capability names 018 and 019 read through AppCaps, as the AppCaps_t bits they mean:
    /// looping a replay is a clip playback capability, the location tree is the site view.
    /// </summary>
    public static class AppCaps
    {
        public const AppCaps_t ReplayRepeat = AppCaps_t.clipPlaybackMode;
        public const AppCaps_t LocationTree = AppCaps_t.siteView;
    }
}
