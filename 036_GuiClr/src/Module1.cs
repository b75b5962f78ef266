/*
 * Stores GCHandles inside native holder structs, where the first eight bytes of each holder keep
 * the handle's IntPtr as a long. Alloc and Copy methods create a handle and write it into that
 * slot. Get methods read the slot back and cast the handle's target. Free methods release the
 * handle and zero the slot, so each handle written by Alloc or Copy is released by one Free on
 * that holder. The rest of the class forwards native cleanup with an optional delete, fills static
 * fields from fyo or fyp, and caches a caption height offset.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.DeviceTree;

internal partial class Module1
{
    /// <summary>
    /// The target gets its own new handle to the same object rather than the source's IntPtr, so
    /// source and target are freed independently and freeing one leaves the other usable.
    /// </summary>
    internal static unsafe GcHandleRefD* CopyGcHandle(GcHandleRefD* target, GcHandleRefD* source)
    {
        // A slot zeroed by a Free method makes FromIntPtr throw InvalidOperationException, so
        // copying from a freed holder fails here.
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        // Alloc makes a normal, unpinned handle: it keeps the object alive until freed but does
        // not fix its address.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(long*)target = handle.ToInt64();
        return target;
    }

    /// <summary>
    /// Releases the handle and then zeroes the slot, so a second Free or a Get on the same holder
    /// throws instead of reaching a stale handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcHandleRefD* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    /// <summary>
    /// The cast throws InvalidCastException if the target is another type, and yields null for a
    /// null target.
    /// </summary>
    internal static unsafe DeviceTreeWebLinkNode GetWebLinkNode(GcHandleRefD* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        return (DeviceTreeWebLinkNode)handle.Target;
    }

    /// <summary>
    /// Overwrites the slot without freeing what it held, so the holder must be empty or already
    /// freed before this call.
    /// </summary>
    internal static unsafe GcHandleRefB* AllocSavedViewsHandle(GcHandleRefB* holder, DeviceTreeSavedViewsNode node)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(node));
        *(long*)holder = handle.ToInt64();
        return holder;
    }

    /// <summary>
    /// Same rule as the GcHandleRefD overload: each copy owns a separate handle.
    /// </summary>
    internal static unsafe GcHandleRefB* CopyGcHandle(GcHandleRefB* target, GcHandleRefB* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(long*)target = handle.ToInt64();
        return target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeSavedViewsHandle(GcHandleRefB* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    internal static unsafe DeviceTreeSavedViewsNode GetSavedViewsNode(GcHandleRefB* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        return (DeviceTreeSavedViewsNode)handle.Target;
    }

    /// <summary>
    /// GCHandle.Alloc accepts null, so the slot holds a live handle whose Target is null; it still
    /// needs FreeHandleRw.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe MarkerBlock* AllocNullHandleRw(MarkerBlock* holder)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)holder = handle.ToInt64();
        return holder;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleRw(MarkerBlock* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    [DebuggerStepThrough]
    internal static unsafe SignalBlock* AllocNullHandleRx(SignalBlock* holder)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)holder = handle.ToInt64();
        return holder;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleRx(SignalBlock* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    [DebuggerStepThrough]
    internal static unsafe CounterBlock* AllocNullHandleRz(CounterBlock* holder)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)holder = handle.ToInt64();
        return holder;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleRz(CounterBlock* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    [DebuggerStepThrough]
    internal static unsafe SeqBlock* AllocNullHandleSb(SeqBlock* holder)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)holder = handle.ToInt64();
        return holder;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleSb(SeqBlock* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    /// <summary>
    /// Copying a holder filled by an AllocNullHandle method yields another separate handle whose
    /// target is also null.
    /// </summary>
    internal static unsafe MarkerBlock* CopyGcHandle(MarkerBlock* target, MarkerBlock* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(long*)target = handle.ToInt64();
        return target;
    }

    internal static unsafe SignalBlock* CopyGcHandle(SignalBlock* target, SignalBlock* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(long*)target = handle.ToInt64();
        return target;
    }

    internal static unsafe CounterBlock* CopyGcHandle(CounterBlock* target, CounterBlock* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(long*)target = handle.ToInt64();
        return target;
    }

    internal static unsafe SeqBlock* CopyGcHandle(SeqBlock* target, SeqBlock* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(long*)target = handle.ToInt64();
        return target;
    }

    /// <summary>
    /// The reference is taken by ref only to be read; the slot is not changed.
    /// </summary>
    internal static bool IsSavedViewsNodeNonNull(ref DeviceTreeSavedViewsNode pointee)
    {
        return pointee != null;
    }

    internal static bool IsDeviceTreeNodeNonNull(ref DeviceTreeNode pointee)
    {
        return pointee != null;
    }

    /// <summary>
    /// Runs ekv on the node, then frees its memory only when bit 0 of flags is set; with flags 0
    /// the node is cleaned up but stays allocated. The same pointer is returned either way, and
    /// after a delete it no longer points at live memory.
    /// </summary>
    internal static unsafe void* ReleaseNodeUb(std.ub._Node* node, uint flags)
    {
        ekv(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        return (void*)node;
    }

    internal static unsafe void* ReleaseNodeUc(std.uc._Node* node, uint flags)
    {
        ekw(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        return (void*)node;
    }

    /// <summary>
    /// Same flag rule: fzd cleans up the address, and bit 0 decides whether delete also frees it,
    /// so flags 1 or 3 delete while 0 or 2 do not.
    /// </summary>
    internal static unsafe void* ReleaseDeviceAddress(CmnSys.DeviceAddress* address, uint flags)
    {
        fzd(address);
        if ((flags & 1u) != 0u)
        {
            delete((void*)address);
        }
        return (void*)address;
    }

    /// <summary>
    /// Each Init method below only assigns one static field from fyo or fyp, so calling it again
    /// overwrites the earlier value.
    /// </summary>
    internal static unsafe void InitBtw()
    {
        btw = fyo();
    }

    internal static unsafe void InitBup()
    {
        bup = fyo();
    }

    internal static unsafe void InitBug()
    {
        bug = fyp();
    }

    internal static unsafe void InitBxd()
    {
        bxd = fyo();
    }

    internal static unsafe void InitBxt()
    {
        bxt = fyo();
    }

    internal static unsafe void InitBxl()
    {
        bxl = fyp();
    }

    internal static unsafe void InitByk()
    {
        byk = fyo();
    }

    internal static unsafe void InitBzl()
    {
        bzl = fyo();
    }

    internal static unsafe void InitByu()
    {
        byu = fyp();
    }

    /// <summary>
    /// fku receives the same address retyped as boost.detail.sp_counted_base*.
    /// </summary>
    internal static unsafe void ReleaseSpCountedVz(boost.detail.vz* counter)
    {
        fku((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// The same address is retyped as boost.vm* for gnj.
    /// </summary>
    internal static unsafe void DestroyBoostVl(boost.vl* value)
    {
        gnj((boost.vm*)value);
    }

    /// <summary>
    /// These three Free methods follow the same release-then-zero rule for other holder types.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeHandleWn(GCHandleHolder* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleWo(GCHandleBox* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleYr(GCHandleCell* holder)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
        handle.Free();
        *(long*)holder = 0L;
    }

    internal static unsafe void InitDkg()
    {
        dkg = fyo();
    }

    internal static unsafe void InitDly()
    {
        dly = fyo();
    }

    internal static unsafe void InitDlg()
    {
        dlg = fyp();
    }

    internal static void InitToolWindowCaptionOffset()
    {
        // An 18-pixel tool-window caption, for example, stores 16.
        dog = SystemInformation.ToolWindowCaptionHeight - 2;
    }
}
