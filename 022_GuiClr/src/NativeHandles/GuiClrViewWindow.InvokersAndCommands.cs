/*
 * Wraps delegate calls and their arguments in invoker objects derived from
 * ViewRefCountedInvokeBase, each built with a Control as synchronization object, so a call can be
 * stored now and run later through DoInvoke_. The Authentication, Float and Byte invokers copy
 * their value arguments into freshly allocated native cells in the constructor, while the
 * Uuid-based invokers hold raw pointers that are passed or dereferenced only at invoke time.
 * Several 8-byte structs store a GCHandle as a long and can duplicate or free it. The remaining
 * ToolStrip menu and button items show or hide themselves from user-rights, permission or login
 * events and forward clicks to their ViewWindow. The event subscriptions are shared with the
 * rights controller and are removed in Dispose(true).
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

using boost;
using Eagle;

using GuiClr;
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using GuiClr.App;

namespace NativeHandles
{
    internal sealed partial class UuidKdInvoker : ViewRefCountedInvokeBase
    {
        /// <summary>
        /// Callback run by DoInvoke_ with the two stored pointers as its arguments.
        /// </summary>
        private GuiClr.Client.ViewControls.InteropViewTabCb m_pDelegate;

        /// <summary>
        /// Held as a raw pointer and never copied, so the Uuid it points to has to stay valid until
        /// DoInvoke_ has run.
        /// </summary>
        private unsafe Uuid* m_pParam1;

        /// <summary>
        /// Also passed through unchanged; the ViewTab it points to is read by the callback, not
        /// here.
        /// </summary>
        private unsafe boost.ViewTab* m_pParam2;

        /// <summary>
        /// Hands both pointers to the callback without dereferencing them, so the callee sees
        /// whatever the pointees hold when the invoke runs, not when the invoker was built.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }

        /// <summary>
        /// Both branches run Destruct_ and differ only in the flag passed on; the finally block
        /// makes sure the base class tears down even if Destruct_ throws.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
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
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class UuidIntInvoker : ViewRefCountedInvokeBase
    {
        /// <summary>
        /// Callback that receives the stored Uuid pointer and an int read from the second pointer.
        /// </summary>
        private GuiClr.UuidErrorHandler m_pDelegate;

        private unsafe Uuid* m_pParam1;

        private unsafe int* m_pParam2;

        protected sealed override unsafe void DoInvoke_()
        {
            // The int pointer is dereferenced here, at invoke time, so a value written to it after
            // construction is the one delivered.
            m_pDelegate(m_pParam1, *m_pParam2);
        }

        /// <summary>
        /// Same pattern as the other invokers: Destruct_ on both paths, with base cleanup
        /// guaranteed by finally.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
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
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Wraps a callback that takes no arguments, so no native memory is allocated or freed.
    /// </summary>
    internal sealed class VoidInvoker : ViewRefCountedInvokeBase
    {
        private GuiClr.VoidHandler m_pDelegate;

        /// <summary>
        /// The ref class and synchronization control go to the base; only the delegate is kept
        /// here.
        /// </summary>
        public VoidInvoker(ModelViewControlBase2 pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }

        /// <summary>
        /// Runs the callback directly with no argument setup.
        /// </summary>
        protected sealed override void DoInvoke_()
        {
            m_pDelegate();
        }

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Clearing the delegate drops the reference to its target object, so a
                    // disposed invoker no longer keeps that target reachable.
                    m_pDelegate = null;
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
                    m_pDelegate = null;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class UuidInvoker : ViewRefCountedInvokeBase
    {
        private GuiClr.UuidHandler m_pDelegate;

        private unsafe Uuid* m_pParam1;

        /// <summary>
        /// Passes the stored pointer through without reading it; the Uuid must still be alive at
        /// this point.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        /// <summary>
        /// Unlike the other invokers, explicit disposal runs OnDestruct_ and finalization runs
        /// OnFinalize_, so cleanup that may touch other managed objects can be kept to the
        /// disposing path.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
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
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class AuthenticationInvoker : ViewRefCountedInvokeBase
    {
        private GuiClr.Client.ViewControls.AuthenticationHandler m_pDelegate;

        private unsafe uint* m_pParam1;

        private unsafe uint* m_pParam2;

        private unsafe float* m_pParam3;

        /// <summary>
        /// Copies the three values into freshly allocated native cells, so the caller's pointers
        /// only need to be valid for the duration of this constructor and later changes to the
        /// caller's variables do not reach the invoke.
        /// </summary>
        public unsafe AuthenticationInvoker(ModelViewControlBase2 pRefClass, GuiClr.Client.ViewControls.AuthenticationHandler pDelegate, Control pSynchronizationObject, uint* param1, uint* param2, float* param3)
        : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            {
                // Four bytes, the size of a uint; the value pointed to by param1 is copied, not
                // the pointer.
                uint* pCopy1 = (uint*)Module1.@new(4UL);
                uint* pValue1;
                // A zero result from the allocation leaves the field null instead of writing
                // through it.
                if ((IntPtr)pCopy1 != IntPtr.Zero)
                {
                    *pCopy1 = *param1;
                    pValue1 = pCopy1;
                }
                else
                {
                    pValue1 = (uint*)0L;
                }
                m_pParam1 = pValue1;
            }
            {
                // Same allocate-and-copy step for the second uint.
                uint* pCopy2 = (uint*)Module1.@new(4UL);
                uint* pValue2;
                if ((IntPtr)pCopy2 != IntPtr.Zero)
                {
                    *pCopy2 = *param2;
                    pValue2 = pCopy2;
                }
                else
                {
                    pValue2 = (uint*)0L;
                }
                m_pParam2 = pValue2;
            }
            {
                // A float is also four bytes, so the same size is requested.
                float* pCopy3 = (float*)Module1.@new(4UL);
                float* pValue3;
                if ((IntPtr)pCopy3 != IntPtr.Zero)
                {
                    *pCopy3 = *param3;
                    pValue3 = pCopy3;
                }
                else
                {
                    pValue3 = (float*)0L;
                }
                m_pParam3 = pValue3;
            }
        }

        /// <summary>
        /// Reads the three copied cells when the call finally runs.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            // Reading through int* and casting back to uint keeps the bit pattern: a stored
            // 4294967295 reads as -1 and converts back to 4294967295, so no value changes.
            m_pDelegate((uint)(*(int*)m_pParam1), (uint)(*(int*)m_pParam2), *m_pParam3);
        }

        /// <summary>
        /// Destruct_ on both paths; the finally block still lets the base class release its state
        /// if Destruct_ throws.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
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
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class FloatInvoker : ViewRefCountedInvokeBase
    {
        private GuiClr.FloatHandler m_pDelegate;

        private unsafe float* m_pParam1;

        /// <summary>
        /// Copies the single float into a new four-byte cell so the invoke uses the value as it was
        /// at construction.
        /// </summary>
        public unsafe FloatInvoker(ModelViewControlBase2 pRefClass, GuiClr.FloatHandler pDelegate, Control pSynchronizationObject, float* param1)
        : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            {
                float* pCopy = (float*)Module1.@new(4UL);
                float* pValue;
                // A zero result from the allocation is kept as a null field and nothing is
                // written.
                if ((IntPtr)pCopy != IntPtr.Zero)
                {
                    *pCopy = *param1;
                    pValue = pCopy;
                }
                else
                {
                    pValue = (float*)0L;
                }
                m_pParam1 = pValue;
            }
        }

        /// <summary>
        /// Dereferences the copied cell and passes the float by value.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        /// <summary>
        /// Explicit disposal goes through OnDestruct_ and finalization through OnFinalize_, with
        /// base cleanup in finally on both paths.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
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
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class ByteInvoker : ViewRefCountedInvokeBase
    {
        private GuiClr.UInt8Handler m_pDelegate;

        private unsafe byte* m_pParam1;

        /// <summary>
        /// Copies the one-byte argument into its own native cell, as the float and uint invokers
        /// do.
        /// </summary>
        public unsafe ByteInvoker(ModelViewControlBase2 pRefClass, GuiClr.UInt8Handler pDelegate, Control pSynchronizationObject, byte* param1)
        : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            {
                // One byte is requested, matching the size of the copied value.
                byte* pCopy = (byte*)Module1.@new(1UL);
                byte* pValue;
                if ((IntPtr)pCopy != IntPtr.Zero)
                {
                    *pCopy = *param1;
                    pValue = pCopy;
                }
                else
                {
                    pValue = (byte*)0L;
                }
                m_pParam1 = pValue;
            }
        }

        /// <summary>
        /// Passes the copied byte by value to the callback.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        /// <summary>
        /// Same disposal split as FloatInvoker: OnDestruct_ when disposing, OnFinalize_ when
        /// finalized.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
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
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

}

/// <summary>
/// An eight-byte value with sequential layout whose only field holds a GCHandle converted to a
/// long, so native code can carry a reference to a managed object.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65), DebugInfoInPDB]
internal struct GcHandleCell2
{
    /// <summary>
    /// Holds the IntPtr form of a GCHandle; zero means no handle is held.
    /// </summary>
    private long m_handle;

    /// <summary>
    /// Gives target a second, independent handle to the same object as source, so each cell can
    /// later be released on its own.
    /// </summary>
    public static unsafe void CopyHandle(GcHandleCell2* target, GcHandleCell2* source)
    {
        // Rebuilds the GCHandle from the stored long; converting a zero value to GCHandle throws,
        // so source must hold an allocated handle.
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        // GCHandle.Alloc with no type argument makes a Normal handle, which keeps the object alive
        // without pinning it.
        System.IntPtr copyPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr;
    }

    /// <summary>
    /// Frees the stored handle and zeroes the cell, so the object can be collected once no other
    /// handle or reference holds it.
    /// </summary>
    public static unsafe void ReleaseHandle(GcHandleCell2* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Freeing requires an allocated handle; the zero written afterwards marks the cell as
        // empty.
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Same layout and handle copy and release rules as GcHandleCell2.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65), DebugInfoInPDB]
internal struct GcHandleTicket
{
    private long m_handle;

    /// <summary>
    /// Allocates a new Normal handle to the source's target; the two cells are then freed
    /// independently.
    /// </summary>
    public static unsafe void CopyHandle(GcHandleTicket* target, GcHandleTicket* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr;
    }

    /// <summary>
    /// Frees the handle and resets the cell to zero.
    /// </summary>
    public static unsafe void ReleaseHandle(GcHandleTicket* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Another eight-byte cell holding a GCHandle as a long, with the same copy and release rules.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65), DebugInfoInPDB]
internal struct GcHandleToken
{
    private long m_handle;

    /// <summary>
    /// Copying yields a separate handle, so releasing one cell leaves the other still holding the
    /// object.
    /// </summary>
    public static unsafe void CopyHandle(GcHandleToken* target, GcHandleToken* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr;
    }

    public static unsafe void ReleaseHandle(GcHandleToken* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Same eight-byte GCHandle cell pattern.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65), DebugInfoInPDB]
internal struct GcHandleEntry
{
    private long m_handle;

    /// <summary>
    /// Reads source's handle and allocates a fresh one to the same object for target.
    /// </summary>
    public static unsafe void CopyHandle(GcHandleEntry* target, GcHandleEntry* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr;
    }

    public static unsafe void ReleaseHandle(GcHandleEntry* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Same GCHandle cell pattern again.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65), DebugInfoInPDB]
internal struct GcHandleSlot3
{
    private long m_handle;

    /// <summary>
    /// Source must hold a live handle, because the conversion from a zero value throws.
    /// </summary>
    public static unsafe void CopyHandle(GcHandleSlot3* target, GcHandleSlot3* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr;
    }

    public static unsafe void ReleaseHandle(GcHandleSlot3* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

/// <summary>
/// Same GCHandle cell pattern once more.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65), DebugInfoInPDB]
internal struct GcHandleBox2
{
    private long m_handle;

    public static unsafe void CopyHandle(GcHandleBox2* target, GcHandleBox2* source)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr;
    }

    /// <summary>
    /// After this the cell holds zero, and releasing it a second time would fail on the conversion.
    /// </summary>
    public static unsafe void ReleaseHandle(GcHandleBox2* target)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(long*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)target = 0L;
    }
}

namespace GuiClr.ViewWindow
{
    public partial class UserRightsMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Rights controller whose UserRightsChanged event drives this item's visibility; the
        /// handler is removed through this same field in Destruct_.
        /// </summary>
        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            Destruct_();
        }

        /// <summary>
        /// The server id is ignored: any rights change just recomputes visibility through
        /// UpdateVisible_.
        /// </summary>
        private unsafe void OnUserRightsChanged_(Uuid* serverUuid)
        {
            UpdateVisible_();
        }

        /// <summary>
        /// Removing the handler stops the controller from holding this item and from updating a
        /// disposed item.
        /// </summary>
        private unsafe void Destruct_()
        {
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
        }

        /// <summary>
        /// Events are removed only on explicit disposal; the finalizer path skips them and only
        /// runs base cleanup.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Adds no behaviour of its own; it passes the window to UserRightsMenuItem.
    /// </summary>
    public class AutoExportMenuCommand : UserRightsMenuItem
    {
        public AutoExportMenuCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class UserRightsButtonItem : ToolStripButton
    {
        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            Destruct_();
        }

        /// <summary>
        /// As in the menu variant, any rights change triggers a visibility update regardless of the
        /// server id.
        /// </summary>
        private unsafe void OnUserRightsChanged_(Uuid* serverUuid)
        {
            UpdateVisible_();
        }

        private unsafe void Destruct_()
        {
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
        }

        /// <summary>
        /// Unsubscribes only when disposing, then always lets ToolStripButton dispose in finally.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Button form of the auto-export command; all behaviour comes from UserRightsButtonItem.
    /// </summary>
    public class AutoExportButtonCommand : UserRightsButtonItem
    {
        public AutoExportButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class BackupMenuItem : ToolStripMenuItem
    {
        private ViewWindow m_pViewWindow;

        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        private void OnDestruct_()
        {
            Destruct_();
        }

        protected void Destruct_()
        {
            // PermissionChanged is indexed by permission, and this removes the handler only from
            // the SHOW_BACKUP_WIDGET entry.
            m_pUserRightsVC.PermissionChanged[Permission_t.SHOW_BACKUP_WIDGET] -= OnAllowedChanged_;
        }

        /// <summary>
        /// Visibility follows the permission directly: true shows the item, false hides it.
        /// </summary>
        protected void OnAllowedChanged_([MarshalAs(UnmanagedType.U1)] bool bAllowed)
        {
            base.Visible = bAllowed;
        }

        /// <summary>
        /// The backup panel is created before base.OnClick raises Click, so Click subscribers run
        /// after the panel exists; with no window only the event is raised.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (m_pViewWindow != null)
            {
                m_pViewWindow.CreateNewBackupPanel();
            }
            base.OnClick(e);
        }

        /// <summary>
        /// The permission handler is removed before the base dispose runs, and only on explicit
        /// disposal.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class BackupMenuCommand : BackupMenuItem
    {
        public BackupMenuCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class BackupButtonItem : ToolStripButton
    {
        private ViewWindow m_pViewWindow;

        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        private void OnDestruct_()
        {
            Destruct_();
        }

        protected void Destruct_()
        {
            // Removes the handler from the same SHOW_BACKUP_WIDGET entry as the menu variant.
            m_pUserRightsVC.PermissionChanged[Permission_t.SHOW_BACKUP_WIDGET] -= OnAllowedChanged_;
        }

        protected void OnAllowedChanged_([MarshalAs(UnmanagedType.U1)] bool bAllowed)
        {
            base.Visible = bAllowed;
        }

        /// <summary>
        /// Same order as the menu item: panel creation first, then the Click event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (m_pViewWindow != null)
            {
                m_pViewWindow.CreateNewBackupPanel();
            }
            base.OnClick(e);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class BackupButtonCommand : BackupButtonItem
    {
        public BackupButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class LoggedInMenuItem : ToolStripMenuItem
    {
        private ViewWindow m_pViewWindow;

        /// <summary>
        /// Reaches the rights controller through GuiManager.Instance at dispose time instead of a
        /// stored field.
        /// </summary>
        private void OnDestruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
        }

        /// <summary>
        /// Visible tracks login state: logged out hides the item.
        /// </summary>
        private void OnLoggedInChanged_([MarshalAs(UnmanagedType.U1)] bool bLoggedIn)
        {
            base.Visible = bLoggedIn;
        }

        /// <summary>
        /// Login handler is removed only when disposing; the finalizer path goes straight to the
        /// base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Inherits login-driven visibility from LoggedInMenuItem and adds only the window-taking
    /// constructor.
    /// </summary>
    public class CloseAllTabsMenuCommand : LoggedInMenuItem
    {
        public CloseAllTabsMenuCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class LoggedInButtonItem : ToolStripButton
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            // Unsubscribes from the globally reached controller, as the menu variant does.
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
        }

        private void OnLoggedInChanged_([MarshalAs(UnmanagedType.U1)] bool bLoggedIn)
        {
            base.Visible = bLoggedIn;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class CloseAllTabsButtonCommand : LoggedInButtonItem
    {
        public CloseAllTabsButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public class CloseTabMenuItem : ToolStripMenuItem
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            Destruct_();
        }

        protected void Destruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
        }

        protected override void OnClick(EventArgs e)
        {
            // base.OnClick runs first, so Click subscribers see the tab before CloseSelectedTab
            // removes it.
            base.OnClick(e);
            if (m_pViewWindow != null)
            {
                // Closes whichever tab is selected in the window's tab control at click time.
                m_pViewWindow.TabControl.CloseSelectedTab();
            }
        }

        /// <summary>
        /// Hidden while logged out, shown while logged in.
        /// </summary>
        private void OnLoggedInChanged_([MarshalAs(UnmanagedType.U1)] bool bLoggedIn)
        {
            base.Visible = bLoggedIn;
        }

        /// <summary>
        /// OnDestruct_ removes the login handler; base.Dispose(true) runs even if that throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public partial class CloseTabButtonItem : ToolStripButton
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            Destruct_();
        }

        protected void Destruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
        }

        protected override void OnClick(EventArgs e)
        {
            // Same order as the menu item: Click event first, then the selected tab is closed.
            base.OnClick(e);
            if (m_pViewWindow != null)
            {
                m_pViewWindow.TabControl.CloseSelectedTab();
            }
        }

        private void OnLoggedInChanged_([MarshalAs(UnmanagedType.U1)] bool bLoggedIn)
        {
            base.Visible = bLoggedIn;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class CloseTabButtonCommand : CloseTabButtonItem
    {
        public CloseTabButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class CloseViewWindowMenuItem : ToolStripMenuItem
    {
        private ViewWindow m_pViewWindow;

        /// <summary>
        /// The Click event is raised before the window is closed, so handlers run while the window
        /// is still open.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_pViewWindow != null)
            {
                m_pViewWindow.Close();
            }
        }

        /// <summary>
        /// No event subscription to remove, so both branches only pass the flag to the base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public class CloseViewWindowMenuCommand : CloseViewWindowMenuItem
    {
        public CloseViewWindowMenuCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class CloseViewWindowButtonItem : ToolStripButton
    {
        private ViewWindow m_pViewWindow;

        protected override void OnClick(EventArgs e)
        {
            // Raises Click first, then closes the window when one is set.
            base.OnClick(e);
            if (m_pViewWindow != null)
            {
                m_pViewWindow.Close();
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public class CloseViewWindowButtonCommand : CloseViewWindowButtonItem
    {
        public CloseViewWindowButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class CreateMapMenuItem : ToolStripMenuItem
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            Destruct_();
        }

        protected void Destruct_()
        {
            // The controller is fetched from GuiManager.Instance at the moment of disposal.
            UserRightsVC userRightsVC = GuiManager.Instance.UserRightsVC;
            // Only the SHOW_CREATE_MAP permission entry loses this handler.
            userRightsVC.PermissionChanged[Permission_t.SHOW_CREATE_MAP] -= OnAllowedChanged_;
        }

        /// <summary>
        /// Visibility mirrors the create-map permission value.
        /// </summary>
        protected void OnAllowedChanged_([MarshalAs(UnmanagedType.U1)] bool bAllowed)
        {
            base.Visible = bAllowed;
        }

        /// <summary>
        /// Unsubscribes before base disposal and only on the disposing path.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class CreateMapMenuCommand : CreateMapMenuItem
    {
        public CreateMapMenuCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public partial class CreateMapButtonItem : ToolStripButton
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            Destruct_();
        }

        protected void Destruct_()
        {
            UserRightsVC userRightsVC = GuiManager.Instance.UserRightsVC;
            // Removes the handler from the SHOW_CREATE_MAP entry, matching the menu variant.
            userRightsVC.PermissionChanged[Permission_t.SHOW_CREATE_MAP] -= OnAllowedChanged_;
        }

        /// <summary>
        /// Shows the button when the permission is granted and hides it otherwise.
        /// </summary>
        protected void OnAllowedChanged_([MarshalAs(UnmanagedType.U1)] bool bAllowed)
        {
            base.Visible = bAllowed;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class CreateMapButtonCommand : CreateMapButtonItem
    {
        public CreateMapButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

    public class CreateNewViewPanelMenuItem : ToolStripMenuItem
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
        }

        /// <summary>
        /// A new view panel is created before base.OnClick, so Click subscribers run after it
        /// exists; a missing window skips creation.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (m_pViewWindow != null)
            {
                m_pViewWindow.CreateNewViewPanel();
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Logged-out state hides the item.
        /// </summary>
        private void OnLoggedInChanged_([MarshalAs(UnmanagedType.U1)] bool bLoggedIn)
        {
            base.Visible = bLoggedIn;
        }

        /// <summary>
        /// The login handler is removed only when disposing; finalization only reaches the base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public partial class CreateNewViewPanelButtonItem : ToolStripButton
    {
        private ViewWindow m_pViewWindow;

        private void OnDestruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
        }

        /// <summary>
        /// Same order as the menu item: panel creation, then the Click event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (m_pViewWindow != null)
            {
                m_pViewWindow.CreateNewViewPanel();
            }
            base.OnClick(e);
        }

        private void OnLoggedInChanged_([MarshalAs(UnmanagedType.U1)] bool bLoggedIn)
        {
            base.Visible = bLoggedIn;
        }

        /// <summary>
        /// Removes the login handler, with base.Dispose(true) guaranteed by finally.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDestruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class CreateNewViewPanelButtonCommand : CreateNewViewPanelButtonItem
    {
        public CreateNewViewPanelButtonCommand(ViewWindow pViewWindow)
        : base(pViewWindow)
        {
        }
    }

}
