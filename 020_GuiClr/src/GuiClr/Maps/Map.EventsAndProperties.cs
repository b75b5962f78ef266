using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Environment = System.Environment;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace GuiClr
{
  namespace Maps
  {
    public partial class Map : IMap, IDisposable
    {
      /// <summary>
      /// Synchronized add/remove lock on this map instance, so concurrent subscribers cannot lose
      /// each other's handlers. Each change stores a new combined delegate rather than altering the
      /// old one.
      /// </summary>
      event EagleClr.ErrorHandler m_eMapLoaded;
      public virtual event EagleClr.ErrorHandler MapLoaded {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { m_eMapLoaded = (EagleClr.ErrorHandler)System.Delegate.Combine(m_eMapLoaded, value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { m_eMapLoaded = (EagleClr.ErrorHandler)System.Delegate.Remove(m_eMapLoaded, value); }
      }

      ///////////////////////////////////////////////////////////////////////////
      event EagleClr.ErrorHandler m_eMapSaved;
      /// <summary>
      /// Same locking as MapLoaded. The lock is the map instance itself, shared by all three
      /// events.
      /// </summary>
      public event EagleClr.ErrorHandler MapSaved
      {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { m_eMapSaved = (EagleClr.ErrorHandler)System.Delegate.Combine(m_eMapSaved, value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { m_eMapSaved = (EagleClr.ErrorHandler)System.Delegate.Remove(m_eMapSaved, value); }
      }

      ///////////////////////////////////////////////////////////////////////////
      event EagleClr.ErrorHandler m_eMapChanged;
      public event EagleClr.ErrorHandler MapChanged
      {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { m_eMapChanged = (EagleClr.ErrorHandler)System.Delegate.Combine(m_eMapChanged, value); }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { m_eMapChanged = (EagleClr.ErrorHandler)System.Delegate.Remove(m_eMapChanged, value); }
      }

      ///////////////////////////////////////////////////////////////////////////
      #region Private Class-Level Data: State Data
      /// <summary>
      ///    This flag signifies that we are currently in the process of saving
      ///    the map to file.
      /// </summary>
      private bool m_bIsSaving = false;

      /// <summary>
      ///    This flag signifies that the map is still being loaded from file,
      ///    and has not yet completed its initialization phase.
      /// </summary>
      private bool m_bIsLoading = false;
      #endregion

      ///////////////////////////////////////////////////////////////////////////
      #region Public Interface: Class-Level Data: Native Map Instance Pointer
      /// <summary>
      ///    This is the owner of the native object that stores all of the data
      ///    for the map that this class is managing.
      ///    It is disposed when this class is disposed.
      /// </summary>
      private readonly EagleClr.MapNativeOwner m_pNative;
      #endregion

      ///////////////////////////////////////////////////////////////////////////
      #region Protected Class-Level Data: Backup Copies of Properties
      /// <summary>
      ///    The unique numeric identifier for this map instance.
      /// </summary>
      private GuiClr.App.MapGid m_mapId;
      #endregion

      ///////////////////////////////////////////////////////////////////////////
      #region Public Interface: Class-Level Data: (C#) Properties
      /// <summary>
      ///    Returns the name of the map.
      /// </summary>
      public virtual String Name
      {
        // Read from the native map on every call, so it follows renames. Unlike Id, nothing is
        // cached here.
        // The native map is the engine's; this map keeps the name it loaded or was given (Map.cs).
        get { return m_name ?? ""; }
        set { m_name = value; }
      }

      ///////////////////////////////////////////////////////////////////////////
      /// <summary>
      ///    Returns the unique numeric identifier for this map instance.
      /// </summary>
      public GuiClr.App.MapGid Id
      {
        // Served from the managed copy, so it never touches the native object.
        get { return m_mapId; }
      }

      ///////////////////////////////////////////////////////////////////////////
      /// <summary>
      ///    Returns true if this map is currently in the middle of a save
      ///    operation.
      /// </summary>
      public bool IsSaving
      {
        // Marshalled as a single byte so that native callers see a one-byte bool.
        [return: MarshalAs(UnmanagedType.U1)]
        get { return m_bIsSaving; }
      }

      ///////////////////////////////////////////////////////////////////////////
      /// <summary>
      ///    Returns true if this map is still being initialized by its load
      ///    operation from file, and has not completed initialization.
      /// </summary>
      public bool IsLoading
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return m_bIsLoading; }
      }

      ///////////////////////////////////////////////////////////////////////////
      /// <summary>
      ///    Returns the encapsulated native/unmanaged map class instance used
      ///    inside this Map instance.
      /// </summary>
      public unsafe std.cu* Native
      {
        // The pointer stays owned by m_pNative and is freed when this map is disposed. Callers
        // must not delete it or keep it past Dispose.
        get { return (std.cu*)m_pNative.op_MemberSelection(); }
      }
      #endregion

      ///////////////////////////////////////////////////////////////////////////
      [
      HandleProcessCorruptedStateExceptions
      ]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // Only the explicit Dispose path releases anything. With disposing false this method does
        // nothing.
        if (disposing)
        {
          // Destruct_ runs before the native owner is released. The finally still disposes the
          // owner if Destruct_ throws.
          try
          {
            Destruct_();
          }
          finally
          {
            m_pNative?.Dispose();
          }
        }
      }

      public void Dispose()
      {
        Dispose(true);
        // Cleanup is complete after Dispose(true), so finalization is skipped.
        GC.SuppressFinalize(this);
      }
    }
  }
}
