using System;
using System.Collections.Generic;
using GuiClr;
using NativeHandles;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The size is fixed at 8 so the slot matches a 64-bit handle field in native memory. The five slot
/// types below share the same layout and code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct GcHandleSlotA2
{
    private long m_handle;

    /// <summary>Stores in target a new handle to the object that source refers to</summary>
    public static void CopyGcHandle(GcHandleSlotA2* target, GcHandleSlotA2* source)
    {
        // The source must hold a live handle. The copy allocates a new, independent strong handle
        // to the same object, so each slot is freed on its own.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(source->m_handle));
        target->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToInt64();
    }

    /// <summary>Frees the handle held in the slot</summary>
    public static void FreeGcHandle(GcHandleSlotA2* slot)
    {
        // Freeing a slot twice, or a slot that was never set, is invalid. Zeroing the slot marks
        // it empty after the free.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(slot->m_handle));
        handle.Free();
        slot->m_handle = 0L;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct GcHandleSlotB2
{
    private long m_handle;

    /// <summary>Stores in target a new handle to the object that source refers to</summary>
    public static void CopyGcHandle(GcHandleSlotB2* target, GcHandleSlotB2* source)
    {
        // The same copy rule as slot A2: the source handle must be live, and the target gets its
        // own new handle.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(source->m_handle));
        target->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToInt64();
    }

    /// <summary>Frees the handle held in the slot</summary>
    public static void FreeGcHandle(GcHandleSlotB2* slot)
    {
        // The same rule as slot A2: free each slot exactly once, and zero marks it empty.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(slot->m_handle));
        handle.Free();
        slot->m_handle = 0L;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct GcHandleSlotC2
{
    private long m_handle;

    /// <summary>Stores in target a new handle to the object that source refers to</summary>
    public static void CopyGcHandle(GcHandleSlotC2* target, GcHandleSlotC2* source)
    {
        // The same copy rule as slot A2: the source handle must be live, and the target gets its
        // own new handle.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(source->m_handle));
        target->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToInt64();
    }

    /// <summary>Frees the handle held in the slot</summary>
    public static void FreeGcHandle(GcHandleSlotC2* slot)
    {
        // The same rule as slot A2: free each slot exactly once, and zero marks it empty.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(slot->m_handle));
        handle.Free();
        slot->m_handle = 0L;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct GcHandleSlotD2
{
    private long m_handle;

    /// <summary>Stores in target a new handle to the object that source refers to</summary>
    public static void CopyGcHandle(GcHandleSlotD2* target, GcHandleSlotD2* source)
    {
        // The same copy rule as slot A2: the source handle must be live, and the target gets its
        // own new handle.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(source->m_handle));
        target->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToInt64();
    }

    /// <summary>Frees the handle held in the slot</summary>
    public static void FreeGcHandle(GcHandleSlotD2* slot)
    {
        // The same rule as slot A2: free each slot exactly once, and zero marks it empty.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(slot->m_handle));
        handle.Free();
        slot->m_handle = 0L;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct GcHandleSlotE2
{
    private long m_handle;

    /// <summary>Stores in target a new handle to the object that source refers to</summary>
    public static void CopyGcHandle(GcHandleSlotE2* target, GcHandleSlotE2* source)
    {
        // The same copy rule as slot A2: the source handle must be live, and the target gets its
        // own new handle.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(source->m_handle));
        target->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToInt64();
    }

    /// <summary>Frees the handle held in the slot</summary>
    public static void FreeGcHandle(GcHandleSlotE2* slot)
    {
        // The same rule as slot A2: free each slot exactly once, and zero marks it empty.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(slot->m_handle));
        handle.Free();
        slot->m_handle = 0L;
    }
}

namespace GuiClr.Common.ViewControls
{
    internal unsafe partial class InputVC
        : NativeViewControl
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe boost.ViewControlPtr* CreateModel_(boost.ViewControlPtr* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        private FloatFloatHandler Move_;
        private FloatHandler Zoom_;
        private FloatHandler Playback_;
        private ButtonHandler Button_;
        private ActionHandler Action_;
        private VoidHandler ConnectionChanged_;

        public InputVC()
        {
        }

        /// <summary>Move input (x, y)</summary>
        public event FloatFloatHandler Move
        {
            // Synchronized locks on this instance, so handlers added or removed from several
            // threads do not lose each other's changes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Move_ = (FloatFloatHandler)Delegate.Combine(Move_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Move_ = (FloatFloatHandler)Delegate.Remove(Move_, value);
            }
        }

        /// <summary>Zoom input</summary>
        public event FloatHandler Zoom
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Zoom_ = (FloatHandler)Delegate.Combine(Zoom_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Zoom_ = (FloatHandler)Delegate.Remove(Zoom_, value);
            }
        }

        /// <summary>Playback input</summary>
        public event FloatHandler Playback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Playback_ = (FloatHandler)Delegate.Combine(Playback_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Playback_ = (FloatHandler)Delegate.Remove(Playback_, value);
            }
        }

        /// <summary>Feature buttons changed</summary>
        public event ButtonHandler Button
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Button_ = (ButtonHandler)Delegate.Combine(Button_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Button_ = (ButtonHandler)Delegate.Remove(Button_, value);
            }
        }

        /// <summary>Action buttons changed</summary>
        public event ActionHandler Action
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Action_ = (ActionHandler)Delegate.Combine(Action_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Action_ = (ActionHandler)Delegate.Remove(Action_, value);
            }
        }

        /// <summary>Connection status changed</summary>
        public event VoidHandler ConnectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ConnectionChanged_ = (VoidHandler)Delegate.Combine(ConnectionChanged_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ConnectionChanged_ = (VoidHandler)Delegate.Remove(ConnectionChanged_, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

        /* <summary>Raises the 'Move' event</summary> */
        protected void raise_Move(float value0, float value1)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null call. The same pattern is
            // used in every raise method below.
            FloatFloatHandler e = Move_;
            if (e != null)
            {
                e(value0, value1);
            }
        }

        /* <summary>Raises the 'Zoom' event</summary> */
        protected void raise_Zoom(float value0)
        {
            FloatHandler e = Zoom_;
            if (e != null)
            {
                e(value0);
            }
        }

        /* <summary>Raises the 'Playback' event</summary> */
        protected void raise_Playback(float value0)
        {
            FloatHandler e = Playback_;
            if (e != null)
            {
                e(value0);
            }
        }

        /* <summary>Raises the 'Button' event</summary> */
        protected void raise_Button(byte value0, bool value1)
        {
            ButtonHandler e = Button_;
            if (e != null)
            {
                e(value0, value1);
            }
        }

        /* <summary>Raises the 'Action' event</summary> */
        protected void raise_Action(CmnClient.Input.InputAction_t value0, CmnClient.Input.InputAction_t value1)
        {
            ActionHandler e = Action_;
            if (e != null)
            {
                e(value0, value1);
            }
        }

        /* <summary>Raises the 'ConnectionChanged' event</summary> */
        protected void raise_ConnectionChanged()
        {
            VoidHandler e = ConnectionChanged_;
            if (e != null)
            {
                e();
            }
        }
    }
}
