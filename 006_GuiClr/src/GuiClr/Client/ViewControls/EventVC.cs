/*
 * Publishes five change notifications from a view control: event count, viewed events, selected
 * index, querying state and errors. Each event keeps a multicast delegate field. Add and remove
 * are synchronized on the instance so concurrent subscribers don't overwrite each other's changes,
 * while the raise_ methods read the field once without the lock. Disposal runs the empty Destruct_
 * and then the ViewControlBase2 Dispose, which detaches and frees the model on the disposing path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eagle;

namespace GuiClr.Client.ViewControls
{
  using NativeHandles;

  internal partial class EventVC
    : ViewControlBase2
  {
    /// <summary>
    /// Null while nobody is subscribed; Delegate.Remove of the last handler returns null again.
    /// </summary>
    private VoidHandler m_numEventsChanged;
    private VoidHandler m_viewedEventsChanged;
    private UInt32Handler m_selectedEventChanged;
    private BoolHandler m_queryingChanged;
    private StringHandler m_error;

    public EventVC()
    { }

    /// <summary>
    /// The view holds only its handlers; nothing of its own is left to release.
    /// </summary>
    private void Destruct_()
    {
    }

    private void Destructor_()
    {
      Destruct_();
    }

    /// <summary>
    /// MethodImplOptions.Synchronized locks on this instance, so Combine and Remove don't race with
    /// another add or remove.
    /// </summary>
    public event VoidHandler NumEventsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_numEventsChanged = (VoidHandler)Delegate.Combine(m_numEventsChanged, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_numEventsChanged = (VoidHandler)Delegate.Remove(m_numEventsChanged, value);
      }
    }

    protected void raise_NumEventsChanged()
    {
      // Copied to a local so a concurrent remove can't null the field between the check and the
      // call. Handlers run on the raising thread.
      var numEventsChanged = m_numEventsChanged;
      if (numEventsChanged == null)
        return;
      numEventsChanged();
    }

    public event VoidHandler ViewedEventsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_viewedEventsChanged = (VoidHandler)Delegate.Combine(m_viewedEventsChanged, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_viewedEventsChanged = (VoidHandler)Delegate.Remove(m_viewedEventsChanged, value);
      }
    }

    protected void raise_ViewedEventsChanged()
    {
      var viewedEventsChanged = m_viewedEventsChanged;
      if (viewedEventsChanged == null)
        return;
      viewedEventsChanged();
    }

    public event UInt32Handler SelectedEventChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_selectedEventChanged = (UInt32Handler)Delegate.Combine(m_selectedEventChanged, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_selectedEventChanged = (UInt32Handler)Delegate.Remove(m_selectedEventChanged, value);
      }
    }

    /// <summary>
    /// Handlers get the index exactly as passed.
    /// </summary>
    protected void raise_SelectedEventChanged(uint value0)
    {
      var selectedEventChanged = m_selectedEventChanged;
      if (selectedEventChanged == null)
        return;
      selectedEventChanged(value0);
    }

    public event BoolHandler QueryingChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_queryingChanged = (BoolHandler)Delegate.Combine(m_queryingChanged, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_queryingChanged = (BoolHandler)Delegate.Remove(m_queryingChanged, value);
      }
    }

    protected void raise_QueryingChanged([MarshalAs(UnmanagedType.U1)] bool value0)
    {
      var queryingChanged = m_queryingChanged;
      if (queryingChanged == null)
        return;
      queryingChanged(value0);
    }

    public event StringHandler Error
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_error = (StringHandler)Delegate.Combine(m_error, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_error = (StringHandler)Delegate.Remove(m_error, value);
      }
    }

    /// <summary>
    /// The pointer is handed to handlers unchanged and isn't itself checked for null.
    /// </summary>
    protected unsafe void raise_Error(global::std.PackedValue* value0)
    {
      var error = m_error;
      if (error == null)
        return;
      error(value0);
    }

    private void Finalizer_()
    {
      Destruct_();
    }

    /// <summary>
    /// Both paths run Destruct_ before the base; only the base's disposing path calls OnDetach_.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        try
        {
          Destructor_();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalizer_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
