/*
 * A lazily created shared view-control object for the client system that hands managed code a set
 * of events fed with raw native pointers and plain values. get_Instance builds the single instance
 * on first use, takes one reference for the static field and initializes it. OnShutdown_ gives
 * that reference back and clears the field, so a later get_Instance builds a fresh instance. Each
 * event keeps its subscribers in a private delegate field guarded by Synchronized accessors, and a
 * protected raise_ method invokes them. The four delegate-map objects behind the *Changed
 * properties and m_pNativeImpl are owned here and disposed in Dispose(true).
 */
#pragma warning restore 109
namespace GuiClr.Client.ViewControls
{
  /// <summary>
  /// @brief A view of the client system.
  /// </summary>
  class ClientSystemVC : global::Owl.eh
  {
    #pragma warning disable 109
    #region Constructors, Destructors, and Cleanup

/// <summary>
/// Hands the shared instance back through the ref parameter, wrapped in a new Owl.ei, instead of
/// returning it. Only the first call, or the first after OnShutdown_, creates the object, raises
/// its reference count and calls Initialize. Every later call just wraps the existing object, so
/// Initialize runs once per instance.
/// </summary>
public static void get_Instance(ref global::Owl.ei e)
    { 
    uint num = 0;if (ms_pInstance == null)
    {
      ms_pInstance = new ClientSystemVC();
      // This is the reference the static field holds, and it is the one OnShutdown_ later releases
      // with DecreaseRefCount.
      ms_pInstance.IncreaseRefCount();
      ms_pInstance.Initialize();
    }
    global::Owl.ei ei = new global::Owl.ei(ms_pInstance);
    // assigned and bit 0 of num track whether the wrapper reached the caller; if the assignment
    // fails, the finally block disposes e so no reference leaks.
    bool assigned = false;try
    {
      num = 1u;
      e = ei;
      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        if ((num & 1u) != 0u)
        {
          num &= 0xfffffffeu;
          ((global::System.IDisposable)e).Dispose();
        }
      }
    }
    
    }
/// <summary>
/// Combining the same handler twice makes it run twice per raise. Combining a null value leaves the
/// list unchanged.
/// </summary>
InteropServerStatusPtrListCb m_newServerList;public event InteropServerStatusPtrListCb NewServerList
    {
      // MethodImplOptions.Synchronized on an instance accessor locks this object for the call.
      // Concurrent add and remove calls therefore cannot overwrite each other's update of the
      // field.
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_newServerList = (InteropServerStatusPtrListCb)global::System.Delegate.Combine((global::System.Delegate) m_newServerList, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        // Delegate.Remove drops the last matching occurrence and yields null once no handler is
        // left. Removing a handler that was never added leaves the list as it was.
        m_newServerList = (InteropServerStatusPtrListCb)global::System.Delegate.Remove((global::System.Delegate) m_newServerList, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_NewServerList(global::std.fg* value0)
      {
        // The field is copied to a local before the null check, so a remove on another thread
        // between check and call cannot turn the invocation into a call on null. With no
        // subscribers nothing happens.
        global::GuiClr.Client.ViewControls.InteropServerStatusPtrListCb handler = this.m_newServerList;if (handler != null) {handler(value0);}
      }
UuidErrorHandler m_serverAddUpdate;public event UuidErrorHandler ServerAddUpdate
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_serverAddUpdate = (UuidErrorHandler)global::System.Delegate.Combine((global::System.Delegate) m_serverAddUpdate, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_serverAddUpdate = (UuidErrorHandler)global::System.Delegate.Remove((global::System.Delegate) m_serverAddUpdate, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_ServerAddUpdate(global::Eagle.Uuid* value0,global::System.Int32 value1)
      {
        // The Uuid pointer and the Int32 go to handlers unchanged. Handlers run in subscription
        // order on the raising thread, and an exception in one skips the rest and reaches the
        // caller of raise_ServerAddUpdate.
        global::GuiClr.Client.ViewControls.UuidErrorHandler handler = this.m_serverAddUpdate;if (handler != null) {handler(value0,value1);}
      }
DeviceDiscoveryInfoHandler m_newDeviceDiscoveryList;public event DeviceDiscoveryInfoHandler NewDeviceDiscoveryList
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_newDeviceDiscoveryList = (DeviceDiscoveryInfoHandler)global::System.Delegate.Combine((global::System.Delegate) m_newDeviceDiscoveryList, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_newDeviceDiscoveryList = (DeviceDiscoveryInfoHandler)global::System.Delegate.Remove((global::System.Delegate) m_newDeviceDiscoveryList, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_NewDeviceDiscoveryList(global::std.fk* value0)
      {
        // The std.fk pointer is passed on as is; this method neither reads nor copies what it
        // points to.
        global::GuiClr.Client.ViewControls.DeviceDiscoveryInfoHandler handler = this.m_newDeviceDiscoveryList;if (handler != null) {handler(value0);}
      }
    
    #endregion
    # region Properties

    /// <summary>
    /// Each *Changed property returns the same readonly object on every read, shared by all
    /// callers. Dispose(true) disposes it, so it must not be used after this instance is disposed.
    /// </summary>
    public global::GuiClr.ControlTemplates.ek RootInfoChanged { get { return m_rootInfoDelegateMap; } }
    private readonly global::GuiClr.ControlTemplates.ek m_rootInfoDelegateMap;
    public global::GuiClr.ControlTemplates.em EntityInfoChanged { get { return m_entityInfoDelegateMap; } }
    private readonly global::GuiClr.ControlTemplates.em m_entityInfoDelegateMap;
    public global::GuiClr.ControlTemplates.eo TextSourceInfoChanged { get { return m_textSourceInfoDelegateMap; } }
    private readonly global::GuiClr.ControlTemplates.eo m_textSourceInfoDelegateMap;
    public global::GuiClr.ControlTemplates.eq TextSourceListInfoChanged { get { return m_textSourceListInfoDelegateMap; } }
    private readonly global::GuiClr.ControlTemplates.eq m_textSourceListInfoDelegateMap;

InteropViewTabCb m_customViewTabEdited;public event InteropViewTabCb CustomViewTabEdited
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_customViewTabEdited = (InteropViewTabCb)global::System.Delegate.Combine((global::System.Delegate) m_customViewTabEdited, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_customViewTabEdited = (InteropViewTabCb)global::System.Delegate.Remove((global::System.Delegate) m_customViewTabEdited, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_CustomViewTabEdited(global::Eagle.Uuid* value0,global::boost.fm* value1)
      {
        // Both pointers reach the handlers exactly as received, in the same order.
        global::GuiClr.Client.ViewControls.InteropViewTabCb handler = this.m_customViewTabEdited;if (handler != null) {handler(value0,value1);}
      }
UInt8Handler m_layoutChanged;public event UInt8Handler LayoutChanged
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_layoutChanged = (UInt8Handler)global::System.Delegate.Combine((global::System.Delegate) m_layoutChanged, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_layoutChanged = (UInt8Handler)global::System.Delegate.Remove((global::System.Delegate) m_layoutChanged, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_LayoutChanged(global::System.Byte value0)
      {
        // The byte is passed by value, so a handler that changes its parameter does not affect
        // other handlers.
        global::GuiClr.Client.ViewControls.UInt8Handler handler = this.m_layoutChanged;if (handler != null) {handler(value0);}
      }
VoidHandler m_webLinksChanged;public event VoidHandler WebLinksChanged
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_webLinksChanged = (VoidHandler)global::System.Delegate.Combine((global::System.Delegate) m_webLinksChanged, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_webLinksChanged = (VoidHandler)global::System.Delegate.Remove((global::System.Delegate) m_webLinksChanged, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_WebLinksChanged()
      {
        // Carries no data; subscribers learn only that the notification happened.
        global::GuiClr.Client.ViewControls.VoidHandler handler = this.m_webLinksChanged;if (handler != null) {handler();}
      }
UuidHandler m_webLinkChanged;public event UuidHandler WebLinkChanged
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_webLinkChanged = (UuidHandler)global::System.Delegate.Combine((global::System.Delegate) m_webLinkChanged, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_webLinkChanged = (UuidHandler)global::System.Delegate.Remove((global::System.Delegate) m_webLinkChanged, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_WebLinkChanged(global::Eagle.Uuid* value0)
      {
        global::GuiClr.Client.ViewControls.UuidHandler handler = this.m_webLinkChanged;if (handler != null) {handler(value0);}
      }
DeviceManagerResultHandler m_deviceManagerResult;public event DeviceManagerResultHandler DeviceManagerResult
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_deviceManagerResult = (DeviceManagerResultHandler)global::System.Delegate.Combine((global::System.Delegate) m_deviceManagerResult, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_deviceManagerResult = (DeviceManagerResultHandler)global::System.Delegate.Remove((global::System.Delegate) m_deviceManagerResult, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_DeviceManagerResult(global::System.UInt32 value0,global::System.Int32 value1,global::std.fn* value2,global::System.Single value3)
      {
        // The two integers and the float are copies, while the std.fn pointer is shared by every
        // handler in the list.
        global::GuiClr.Client.ViewControls.DeviceManagerResultHandler handler = this.m_deviceManagerResult;if (handler != null) {handler(value0,value1,value2,value3);}
      }
AuthenticationHandler m_authentication;public event AuthenticationHandler Authentication
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_authentication = (AuthenticationHandler)global::System.Delegate.Combine((global::System.Delegate) m_authentication, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_authentication = (AuthenticationHandler)global::System.Delegate.Remove((global::System.Delegate) m_authentication, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_Authentication(global::System.UInt32 value0,global::System.UInt32 value1,global::System.Single value2)
      {
        // All three arguments are value types, so each handler receives its own copies.
        global::GuiClr.Client.ViewControls.AuthenticationHandler handler = this.m_authentication;if (handler != null) {handler(value0,value1,value2);}
      }
    FloatHandler m_clientMicrophoneLevel;public event FloatHandler ClientMicrophoneLevel
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
      {
        m_clientMicrophoneLevel = (FloatHandler)global::System.Delegate.Combine((global::System.Delegate) m_clientMicrophoneLevel, (global::System.Delegate) value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
      {
        m_clientMicrophoneLevel = (FloatHandler)global::System.Delegate.Remove((global::System.Delegate) m_clientMicrophoneLevel, (global::System.Delegate) value);
      }
    }

    protected unsafe void raise_ClientMicrophoneLevel(global::System.Single value0)
      {
        // A single float per call; no filtering or rate limiting happens here, every raise reaches
        // all subscribers.
        global::GuiClr.Client.ViewControls.FloatHandler handler = this.m_clientMicrophoneLevel;if (handler != null) {handler(value0);}
      }
    #endregion
    #region Methods

    /// <summary>
    /// Does no setup and always reports 0.
    /// </summary>
    protected override global::System.Int32 Initialize_()
    { 
      return 0;
      
    }
/// <summary>
/// Releases the reference taken in get_Instance and clears the static field. A second call, or a
/// call before any get_Instance, finds null and does nothing.
/// </summary>
private static void OnShutdown_()
    { 
    if (ms_pInstance != null)
    {
      ms_pInstance.DecreaseRefCount();
      ms_pInstance = null;
    }
    
    }
/// <summary>
/// This method, Finalizer_ and Destruct_ are empty, so disposal consists of base disposal and
/// releasing the owned fields.
/// </summary>
private void Destructor_()
    { 
    
    }
private void Finalizer_()
    { 
    
    }
private void Destruct_()
    { 
    
    }
    /// <summary>
    /// Typed pointer taken from m_pNativeImpl on each read. Read it only before Dispose, which
    /// disposes m_pNativeImpl.
    /// </summary>
    private unsafe global::GuiClr.Client.ViewControls.ClientSystemVCNativeImpl* NativeImpl
    {
      get
      {
        return this.m_pNativeImpl.GetRef();
      }
    }

/// <summary>
/// With e true, the return inside try still runs the nested finally blocks in order:
/// base.Dispose(true), then m_pNativeImpl, then the maps from text-source-list back to root info.
/// Because each step sits in the finally of the one before, an exception in one step does not skip
/// the later ones. The return also keeps this path away from Finalizer_ and base.Dispose(false).
/// </summary>
protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]global::System.Boolean e)
    {
    if (e)
    {
      try
      {
        Destructor_();
        return;
      }
      finally
      {
        try
        {
          base.Dispose(true);
        }
        finally
        {
          try
          {
            ((global::System.IDisposable)m_pNativeImpl).Dispose();
          }
          finally
          {
            try
            {
              ((global::System.IDisposable)m_textSourceListInfoDelegateMap).Dispose();
            }
            finally
            {
              try
              {
                ((global::System.IDisposable)m_textSourceInfoDelegateMap).Dispose();
              }
              finally
              {
                try
                {
                  ((global::System.IDisposable)m_entityInfoDelegateMap).Dispose();
                }
                finally
                {
                  ((global::System.IDisposable)m_rootInfoDelegateMap).Dispose();
                }
              }
            }
          }
        }
      }
    }
    // Reached only when e is false: it touches none of the owned fields and just runs Finalizer_
    // followed by base.Dispose(false).
    try
    {
    Finalizer_();
    }
    finally
    {
    base.Dispose(false);
    }
    
    }

    private readonly global::Owl.er m_pNativeImpl;
    /// <summary>
    /// Static, so one instance is shared per application domain; only get_Instance sets it and only
    /// OnShutdown_ clears it.
    /// </summary>
    static ClientSystemVC ms_pInstance;
    
    #endregion
    }
}
