using System.Runtime.InteropServices;

namespace GuiClr.Bookmarks {
  /// <summary>
  /// The pointer is only valid during the callback, so copy any needed fields before returning.
  /// </summary>
  public unsafe delegate void BookmarkChangedHandler(NativeStandard.Record24Slot63* changed);

  public unsafe delegate void BookmarkUpdateHandler(CmnSys.GidValue* bookmarkGid);

  public delegate void SelfLearningResetRequestHandler(int error);

  public delegate void TeachApplyRequestHandler(int error);

  public delegate void TeachRestoreRequestHandler(int error);

  public delegate void UnusualMotionLearningResetRequestHandler(int error);
}

namespace Owl {
  /// <summary cref="Owl::ISingleton" />
  #region ISingleton
  internal interface ISingleton {
    /// <summary>
    /// The U1 marshalling makes the returned bool a single byte for native callers instead of the
    /// default four-byte Win32 BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Destroyed();
  }
  #endregion

  /// <summary cref="Owl::IViewControlBase" />
  #region IViewControlBase
  internal interface IViewControlBase {
    int IncreaseRefCount();

    void DecreaseRefCount();
  }
  #endregion
}
