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
        // The face watch-list setup's (021) names: deleting a list, modifying one, a bulk add of
        // images, moving a face, and every cap (the full panel needs them all).
        NEW_WL_FACADE_DDB_BACKEND = removeFaceWatchList,
        ModifyFaceWatchList = modifyFaceWatchList,
        BulkAddRequestImage = addFaceBulk,
        MoveFace = moveFace,
        All = addFaceWatchListItem | removeFaceWatchListItem | modifyFace | moveFace | addFaceBulk
            | addFaceWatchList | removeFaceWatchList | modifyFaceWatchList,
    }
}
