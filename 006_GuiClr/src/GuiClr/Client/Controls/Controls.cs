/*
 * Nine partial classes wrap an unmanaged native implementation object for one kind of info item
 * each, and each has an empty internal holder subclass. Every class keeps the same three fields: a
 * proxy for the item's parameters, a flag saying whether the item was received, and a raw pointer
 * to its native implementation. Callers read these through ItemReceived, GetProxy and
 * GetInfoItemName. GetInfoItemName reinterprets the native pointer as a PackedValue pointer. The
 * classes differ only in the native type that pointer is declared as. Dispose follows the usual
 * pattern of forwarding to Dispose(bool) and then suppressing finalization.
 */
using System;
using System.Windows.Forms;
using GuiClr.Client;
using GuiClr.Client.Controls;
using boost;
using std;

namespace GuiClr.Client.Controls
{
  #region Info items

  public unsafe partial class FloatInfoItemControl : ISetupPageControl, IDisposable
  {
    /// <summary>
    /// Declared with the VoidHandler delegate type; subscribers attach here to hear about item
    /// changes.
    /// </summary>
    public event VoidHandler ItemChanged;

    /// <summary>
    /// Read-only view of m_bReceivedItem; reading it has no side effects and calls nothing native.
    /// </summary>
    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    /// <summary>
    /// Returns the same address held in m_pNativeImpl, retyped as PackedValue* with no copy and no
    /// null check. A null native pointer therefore comes back as null, and the result is only
    /// usable while the native object lives.
    /// </summary>
    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    /// <summary>
    /// Hands out the stored proxy reference itself, so callers share it with this control.
    /// </summary>
    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Private typed view of m_pNativeImpl, the same address GetInfoItemName hands out under
    /// another type.
    /// </summary>
    private ControlItemNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    /// <summary>
    /// Forwards to the Dispose(bool) overload with true, then calls GC.SuppressFinalize so the
    /// runtime skips finalization for this object.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    /// <summary>
    /// Raw unmanaged pointer the garbage collector does not track, so the native object's lifetime
    /// is not tied to this managed object.
    /// </summary>
    private ControlItemNativeImpl* m_pNativeImpl;
  }; // class FloatInfoItemControl

  /// <summary>
  /// Adds no members; it only gives the control an internal subtype.
  /// </summary>
  internal class FloatInfoItemHolder : FloatInfoItemControl
  {
  };

  public unsafe partial class U16InfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlGridNativeImpl*.
    /// </summary>
    private ControlGridNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlGridNativeImpl* m_pNativeImpl;
  }; // class U16InfoItemControl

  internal class U16InfoItemHolder : U16InfoItemControl
  {
  };

  public unsafe partial class U32InfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      // Returns the ControlTreeNativeImpl address retyped, so it is null whenever m_pNativeImpl
      // is.
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlTreeNativeImpl*.
    /// </summary>
    private ControlTreeNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlTreeNativeImpl* m_pNativeImpl;
  }; // class U32InfoItemControl

  internal class U32InfoItemHolder : U32InfoItemControl
  {
  };

  public unsafe partial class U64InfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlListNativeImpl*.
    /// </summary>
    private ControlListNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlListNativeImpl* m_pNativeImpl;
  }; // class U64InfoItemControl

  internal class U64InfoItemHolder : U64InfoItemControl
  {
  };

  public unsafe partial class FloatRectInfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlBarNativeImpl*.
    /// </summary>
    private ControlBarNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlBarNativeImpl* m_pNativeImpl;
  }; // class FloatRectInfoItemControl

  internal class FloatRectInfoItemHolder : FloatRectInfoItemControl
  {
  };

  public unsafe partial class U16RectInfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlEditorNativeImpl*.
    /// </summary>
    private ControlEditorNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlEditorNativeImpl* m_pNativeImpl;
  }; // class U16RectInfoItemControl

  internal class U16RectInfoItemHolder : U16RectInfoItemControl
  {
  };

  public unsafe partial class BoolInfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// SetupPageControlNativeImpl*.
    /// </summary>
    private SetupPageControlNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private SetupPageControlNativeImpl* m_pNativeImpl;
  }; // class BoolInfoItemControl

  internal class BoolInfoItemHolder : BoolInfoItemControl
  {
  };

  public unsafe partial class StringInfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlDialogNativeImpl*.
    /// </summary>
    private ControlDialogNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlDialogNativeImpl* m_pNativeImpl;
  }; // class StringInfoItemControl

  internal class StringInfoItemHolder : StringInfoItemControl
  {
  };

  public unsafe partial class DoubleArrayInfoItemControl : ISetupPageControl, IDisposable
  {
    public event VoidHandler ItemChanged;

    public bool ItemReceived
    {
      get
      {
        return m_bReceivedItem;
      }
    }

    public virtual PackedValue* GetInfoItemName()
    {
      return (PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    private void Construct_()
    {
    } // Construct_

    /// <summary>
    /// Same layout as FloatInfoItemControl, except the native pointer is declared as
    /// ControlPanelNativeImpl*.
    /// </summary>
    private ControlPanelNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // As in the other classes, finalization is suppressed only after Dispose(true) returns; if
      // that call throws, the object stays registered for finalization.
      GC.SuppressFinalize(this);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bReceivedItem;
    private ControlPanelNativeImpl* m_pNativeImpl;
  }; // class DoubleArrayInfoItemControl

  internal class DoubleArrayInfoItemHolder : DoubleArrayInfoItemControl
  {
  };

  #endregion
} // namespace GuiClr.Client.Controls
