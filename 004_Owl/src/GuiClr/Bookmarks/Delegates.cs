/*
 * Declares six callback types: two pass a raw pointer to a native structure, and four pass an int
 * error value.
 */
using System.Runtime.InteropServices;

namespace GuiClr.Bookmarks {
  public unsafe delegate void BookmarkChangedHandler(std.Record24Slot63* changed);

  public unsafe delegate void BookmarkUpdateHandler(CmnSys.GidValue* bookmarkGid);

  /// <summary>
  /// These four share one signature but are distinct types, so an instance of one cannot be
  /// assigned to another.
  /// </summary>
  public delegate void SelfLearningResetRequestHandler(int error);

  public delegate void TeachApplyRequestHandler(int error);

  public delegate void TeachRestoreRequestHandler(int error);

  public delegate void UnusualMotionLearningResetRequestHandler(int error);
}

// Owl.ISingleton and Owl.IViewControlBase stand once, in 027 Owl_NativeObjects.cs and 033 _Generated.cs.
