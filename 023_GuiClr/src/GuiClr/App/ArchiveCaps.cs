using System;

namespace GuiClr.App
{
    /// <summary>
    /// Each archive capability is its own bit.
    /// </summary>
    [Flags]
    public enum ArchiveCaps
    {
        ContinuousArchive = 1 << 0,
        ResetCursor = 1 << 1,
        ServerWideRetention = 1 << 2,
        StartCursor = 1 << 3,
        // The legacy archive page's (021) request agent sync, which no bit here means.
        syncRequestAgent = 1 << 4,
        // The archive page's (021) names: the server archives, and its cursor can be set to a
        // chosen start.
        Enabled = ContinuousArchive,
        CrumbContinuous = StartCursor
    }
}
