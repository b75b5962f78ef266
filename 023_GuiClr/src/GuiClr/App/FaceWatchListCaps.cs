using System;

namespace GuiClr.App
{
    /// <summary>
    /// Item operations use the low bits, while whole-list operations start at bit 16.
    /// </summary>
    [Flags]
    public enum FaceWatchListCaps
    {
        addFaceWatchListItem = 1 << 0,
        removeFaceWatchListItem = 1 << 1,
        modifyFace = 1 << 2,
        moveFace = 1 << 3,
        addFaceBulk = 1 << 4,
        addFaceWatchList = 1 << 16,
        removeFaceWatchList = 1 << 17,
        modifyFaceWatchList = 1 << 18,
    }
}
