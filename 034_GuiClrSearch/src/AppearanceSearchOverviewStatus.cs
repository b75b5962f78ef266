namespace GuiClr.Search
{
    /// <summary>
    /// Lifecycle states of the appearance search overview.
    /// </summary>
    public enum AppearanceSearchOverviewStatus
    {
        NotInitialized,
        ServerUnavailable,
        Loading,
        LongLoading,
        Done,
        Error,
        TimedOut,
        Canceled,
        // The search can run and none has started yet (AppearanceSearchTask, once its servers are online).
        Idle
    }
}
