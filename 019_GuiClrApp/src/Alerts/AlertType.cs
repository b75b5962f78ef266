namespace GuiClr.App.Alerts
{
  /// <summary>
  /// Alerts for face and watch list operations. Each operation has a success value and a failure
  /// value.
  /// </summary>
  public enum AlertType
  {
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
  }
}
