/*
 * Names the success and failure outcome of each face and watch-list edit, plus a second set of
 * names that reuse those values.
 */
namespace GuiClr.App.Alerts
{
  public enum AlertType
  {
    /// <summary>
    /// Successes take 0 to 6 and each failure sits 7 above its success, for example AddFaceFailure
    /// is 7.
    /// </summary>
    AddFaceSuccess,
    RemoveFaceSuccess,
    AddWatchListSuccess,
    RemoveWatchListSuccess,
    ModifyWatchListSuccess,
    ModifyFaceSuccess,
    MoveFaceSuccess,
    AddFaceFailure,
    RemoveFaceFailure,
    AddWatchListFailure,
    RemoveWatchListFailure,
    ModifyWatchListFailure,
    ModifyFaceFailure,
    MoveFaceFailure,
    // The face watch-list setup's (021) names for the same alerts: a bulk add from a file adds
    // faces.
    Watchlist_Update_Error = ModifyWatchListFailure,
    /// <summary>
    /// An alias is the same constant as its target, so a switch cannot label both.
    /// </summary>
    Watchlist_Delete_OK = RemoveWatchListSuccess,
    FailedToRemoveFacesFromWatchList = RemoveFaceFailure,
    FaceRemoved = RemoveFaceSuccess,
    FailedToAddWatchListFile = AddFaceFailure,
    FileAdded = AddFaceSuccess,
    FailedToModifyWatchList = ModifyWatchListFailure,
    WatchListModified = ModifyWatchListSuccess,
    FailedToModifyFace = ModifyFaceFailure,
    FaceModified = ModifyFaceSuccess,
    FailedToMoveFaceToWatchList = MoveFaceFailure,
    FaceMoved = MoveFaceSuccess,
  }
}
