namespace Eagle
{
    /// <summary>
    /// The engine's time and date formatting caches, which StateManager clears when the clock or
    /// time zone changes. Times here are formatted through the managed culture data, which
    /// StateManager clears itself, so there is no other cache to drop.
    /// </summary>
    internal static class UI
    {
        internal static void ClearCachedData()
        {
        }
    }
}
