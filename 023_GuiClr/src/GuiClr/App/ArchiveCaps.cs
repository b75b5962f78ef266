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
        StartCursor = 1 << 3
    }
}
