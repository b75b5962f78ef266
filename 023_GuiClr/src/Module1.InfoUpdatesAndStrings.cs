/*
 * Bridges native update blocks into the Windows Forms side and supplies the small native-memory
 * helpers the surrounding interop code relies on. Each Invoke...Update method wraps a handler
 * delegate, a control and a pointer to a 16-byte block in a matching proxy and starts it either
 * with smart queueing or plainly, while the Clear...Handler methods null the caller's own delegate
 * variable. The Delete... methods destroy an object first and free its storage only when bit 0 of
 * their flags is set, always returning the original pointer. The string helpers treat one address
 * as a value, buffer or allocator view, and route allocations by size: zero gives null, below 4096
 * bytes goes to the one-argument @new, and 4096 or more goes to AllocateLarge. The handler-root
 * methods keep managed collaboration handlers reachable from native memory by storing a GCHandle's
 * IntPtr in the root's first 8 bytes, so every Init or Copy has to be balanced by exactly one
 * Free.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using GuiClr;
using EagleClr;

internal partial class Module1
{
    /// <summary>
    /// Builds an AccessControlRootStatusInvokeProxy from the handler, the control given as its
    /// synchronization object and the raw block pointer, then starts it and returns without keeping
    /// any reference to the proxy. Pointer parameter types are distinct in C#, so only an
    /// OpaqueBlock16_026 pointer can reach this proxy; a block of another kind will not compile
    /// here.
    /// </summary>
    internal unsafe static void InvokeAccessControlRootStatusUpdate(GuiClr.App.AccessControlRootStatusUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_026* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        // The cast is to the parameter's own delegate type, so it changes nothing at run time.
        EagleClr.AccessControlRootStatusInvokeProxy proxy = new((GuiClr.App.AccessControlRootStatusUpdateHandler)pDelegate, pSynchronizationObject, param1);
        // The flag alone chooses the start method: true calls BeginInvokeUseSmartQueueing and
        // false calls BeginInvoke, both reached through the InvokeProxyBase type.
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Same start pattern as the access-control variant, pairing an OpaqueBlock16_040 pointer with
    /// TextSourceInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeTextSourceInfosUpdate(GuiClr.App.TextSourceInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_040* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.TextSourceInfosInvokeProxy proxy = new((GuiClr.App.TextSourceInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Routes an OpaqueBlock16_041 pointer to WebLinkInfosInvokeProxy and starts it with or without
    /// smart queueing, as the caller asks.
    /// </summary>
    internal unsafe static void InvokeWebLinkInfosUpdate(GuiClr.App.WebLinkInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_041* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.WebLinkInfosInvokeProxy proxy = new((GuiClr.App.WebLinkInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Alarms variant: the OpaqueBlock16_027 pointer and the control go into an AlarmsInvokeProxy,
    /// which is started and then dropped by this method.
    /// </summary>
    internal unsafe static void InvokeAlarmsUpdate(GuiClr.App.AlarmsUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_027* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.AlarmsInvokeProxy proxy = new((GuiClr.App.AlarmsUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Backup-info updates use OpaqueBlock16_036 with BackupInfosInvokeProxy; the queueing flag is
    /// honoured exactly as in the other Invoke methods.
    /// </summary>
    internal unsafe static void InvokeBackupInfosUpdate(GuiClr.App.BackupInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_036* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.BackupInfosInvokeProxy proxy = new((GuiClr.App.BackupInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Links updates carry an OpaqueBlock16_032 pointer into a LinksInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeLinksUpdate(GuiClr.App.LinksUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_032* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.LinksInvokeProxy proxy = new((GuiClr.App.LinksUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Data-store updates pair OpaqueBlock16_037 with DataStoreInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeDataStoreInfosUpdate(GuiClr.App.DataStoreInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_037* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.DataStoreInfosInvokeProxy proxy = new((GuiClr.App.DataStoreInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Map updates pair OpaqueBlock16_033 with MapInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeMapUpdate(GuiClr.App.MapUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_033* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.MapInvokeProxy proxy = new((GuiClr.App.MapUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Saved-view updates pair OpaqueBlock16_035 with SavedViewInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeSavedViewUpdate(GuiClr.App.SavedViewUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_035* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.SavedViewInvokeProxy proxy = new((GuiClr.App.SavedViewUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Login-session updates pair OpaqueBlock16_039 with LoginSessionInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeLoginSessionInfosUpdate(GuiClr.App.LoginSessionInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_039* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.LoginSessionInfosInvokeProxy proxy = new((GuiClr.App.LoginSessionInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Entity updates pair OpaqueBlock16_031 with EntityInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeEntityInfosUpdate(GuiClr.App.EntityInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_031* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.EntityInfosInvokeProxy proxy = new((GuiClr.App.EntityInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Root updates pair OpaqueBlock16_034 with RootInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeRootInfosUpdate(GuiClr.App.RootInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_034* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.RootInfosInvokeProxy proxy = new((GuiClr.App.RootInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Cloud updates pair OpaqueBlock16_028 with CloudInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeCloudInfosUpdate(GuiClr.App.CloudInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_028* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.CloudInfosInvokeProxy proxy = new((GuiClr.App.CloudInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Server updates pair OpaqueBlock16_021 with ServerInfosInvokeProxy.
    /// </summary>
    internal unsafe static void InvokeServerInfosUpdate(GuiClr.App.ServerInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_021* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.ServerInfosInvokeProxy proxy = new((GuiClr.App.ServerInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Cluster updates pair OpaqueBlock16_019 with ClusterInfosInvokeProxy; like every Invoke
    /// method here, it does not wait for the proxy to run.
    /// </summary>
    internal unsafe static void InvokeClusterInfosUpdate(GuiClr.App.ClusterInfosUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_019* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
    {
        EagleClr.ClusterInfosInvokeProxy proxy = new((GuiClr.App.ClusterInfosUpdateHandler)pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            ((InvokeProxyBase)proxy).BeginInvokeUseSmartQueueing();
        }
        else
        {
            ((InvokeProxyBase)proxy).BeginInvoke();
        }
    }

    /// <summary>
    /// Writes null through the ref, so the caller's own field or variable is cleared rather than a
    /// local copy. Other variables that still hold the same delegate keep it, and a proxy already
    /// started with it is not affected by this call.
    /// </summary>
    internal unsafe static void ClearClusterInfosHandler(ref GuiClr.App.ClusterInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// Clears the caller's server-info handler slot in the same way; calling it on an already-null
    /// slot just writes null again.
    /// </summary>
    internal unsafe static void ClearServerInfosHandler(ref GuiClr.App.ServerInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearCloudInfosHandler(ref GuiClr.App.CloudInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearRootInfosHandler(ref GuiClr.App.RootInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearEntityInfosHandler(ref GuiClr.App.EntityInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearLoginSessionInfosHandler(ref GuiClr.App.LoginSessionInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearSavedViewHandler(ref GuiClr.App.SavedViewUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearMapHandler(ref GuiClr.App.MapUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearDataStoreInfosHandler(ref GuiClr.App.DataStoreInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearLinksHandler(ref GuiClr.App.LinksUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearBackupInfosHandler(ref GuiClr.App.BackupInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearAlarmsHandler(ref GuiClr.App.AlarmsUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearWebLinkInfosHandler(ref GuiClr.App.WebLinkInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearTextSourceInfosHandler(ref GuiClr.App.TextSourceInfosUpdateHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// The access-control handler clears follow the same rule, nulling only the location passed by
    /// ref.
    /// </summary>
    internal unsafe static void ClearAccessControlRootStatusHandler(ref GuiClr.App.AccessControlRootStatusUpdateHandler pointee)
    {
        pointee = null;
    }

    internal unsafe static void ClearAccessControlEntityStatusHandler(ref GuiClr.App.AccessControlEntityStatusUpdateHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// The destroy call runs while the block's 16 bytes are still allocated, and any free comes
    /// after it. For example, flags 3 has bit 0 set, so the block is destroyed and freed; flags 2
    /// has bit 0 clear, so it is only destroyed.
    /// </summary>
    internal unsafe static void* DeleteClusterInfosBlock(NativeLayouts.OpaqueBlock16_019* a, uint flags)
    {
        DestroyClusterInfosBlock(a);
        // Bit 0 of flags selects whether the 16-byte block is also freed after destruction. With the
        // bit clear, the object is only destroyed and its storage is left to the caller. The
        // pointer is returned either way.
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// When bit 0 was set the returned pointer refers to freed storage, so a caller may compare it
    /// but must not read through it.
    /// </summary>
    internal unsafe static void* DeleteServerInfosBlock(NativeLayouts.OpaqueBlock16_021* a, uint flags)
    {
        DestroyServerInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// Cloud-info blocks follow the same destroy-then-optional-free order with a 16-byte free.
    /// </summary>
    internal unsafe static void* DeleteCloudInfosBlock(NativeLayouts.OpaqueBlock16_028* a, uint flags)
    {
        DestroyCloudInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// Root-info blocks: destroy, then free 16 bytes only if bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DeleteRootInfosBlock(NativeLayouts.OpaqueBlock16_034* a, uint flags)
    {
        DestroyRootInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// Entity-info blocks use the same two steps and return the same pointer.
    /// </summary>
    internal unsafe static void* DeleteEntityInfosBlock(NativeLayouts.OpaqueBlock16_031* a, uint flags)
    {
        DestroyEntityInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteLoginSessionInfosBlock(NativeLayouts.OpaqueBlock16_039* a, uint flags)
    {
        DestroyLoginSessionInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteSavedViewBlock(NativeLayouts.OpaqueBlock16_035* a, uint flags)
    {
        DestroySavedViewBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteMapBlock(NativeLayouts.OpaqueBlock16_033* a, uint flags)
    {
        DestroyMapBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteDataStoreInfosBlock(NativeLayouts.OpaqueBlock16_037* a, uint flags)
    {
        DestroyDataStoreInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// Links blocks use the same two steps; only the lowest flag bit is tested, so higher bits have
    /// no effect here.
    /// </summary>
    internal unsafe static void* DeleteLinksBlock(NativeLayouts.OpaqueBlock16_032* a, uint flags)
    {
        DestroyLinksBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteBackupInfosBlock(NativeLayouts.OpaqueBlock16_036* a, uint flags)
    {
        DestroyBackupInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteAlarmsBlock(NativeLayouts.OpaqueBlock16_027* a, uint flags)
    {
        DestroyAlarmsBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteWebLinkInfosBlock(NativeLayouts.OpaqueBlock16_041* a, uint flags)
    {
        DestroyWebLinkInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteTextSourceInfosBlock(NativeLayouts.OpaqueBlock16_040* a, uint flags)
    {
        DestroyTextSourceInfosBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    internal unsafe static void* DeleteAccessControlRootStatusBlock(NativeLayouts.OpaqueBlock16_026* a, uint flags)
    {
        DestroyAccessControlRootStatusBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// The entity-status block is destroyed and optionally freed like the other 16-byte blocks.
    /// </summary>
    internal unsafe static void* DeleteAccessControlEntityStatusBlock(NativeLayouts.OpaqueBlock16_025* a, uint flags)
    {
        DestroyAccessControlEntityStatusBlock(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// Stores the horizontally scaled value of 5 in scaledSpacing5X; the field holds the scaled
    /// result only after this runs, so it has to run before any reader uses it.
    /// </summary>
    internal unsafe static void InitScaledSpacing5X()
    {
        scaledSpacing5X = Layout.ScaleX(5);
    }

    /// <summary>
    /// Uses ScaleY rather than ScaleX, so the cached 16 follows vertical scaling.
    /// </summary>
    internal unsafe static void InitScaledHeight16()
    {
        scaledHeight16 = Layout.ScaleY(16);
    }

    /// <summary>
    /// Caches the horizontally scaled 3 in scaledSpacing3X.
    /// </summary>
    internal unsafe static void InitScaledSpacing3X()
    {
        scaledSpacing3X = Layout.ScaleX(3);
    }

    /// <summary>
    /// Caches the vertically scaled 25 in scaledHeight25.
    /// </summary>
    internal unsafe static void InitScaledHeight25()
    {
        scaledHeight25 = Layout.ScaleY(25);
    }

    /// <summary>
    /// A RefCountBlockA is torn down through its _Ref_count_base view at the same address; nothing
    /// else in the block is destroyed here.
    /// </summary>
    internal unsafe static void DestroyRefCountBlockA(NativeLayouts.RefCountBlockA* a)
    {
        DestroyRefCountBase((NativeLayouts._Ref_count_base*)a);
    }

    /// <summary>
    /// Layout24Record18 is destroyed the same way, through its ref-count base.
    /// </summary>
    internal unsafe static void DestroyLayout24Record18(NativeLayouts.Layout24Record18* a)
    {
        DestroyRefCountBase((NativeLayouts._Ref_count_base*)a);
    }

    /// <summary>
    /// primaryCategory1 gets its own GetPrimaryCategory result.
    /// </summary>
    internal unsafe static void InitPrimaryCategory1()
    {
        primaryCategory1 = GetPrimaryCategory();
    }

    /// <summary>
    /// The alias is filled by a separate GetPrimaryCategory call, not copied from primaryCategory1,
    /// so the two fields agree only as far as that getter returns equal values.
    /// </summary>
    internal unsafe static void InitPrimaryCategoryAlias1()
    {
        primaryCategoryAlias1 = GetPrimaryCategory();
    }

    /// <summary>
    /// secondaryCategory1 is filled from GetSecondaryCategory.
    /// </summary>
    internal unsafe static void InitSecondaryCategory1()
    {
        secondaryCategory1 = GetSecondaryCategory();
    }

    /// <summary>
    /// A NativeValue is destroyed and, with bit 0 of flags set, freed as 16 bytes.
    /// </summary>
    internal unsafe static void* DeleteNativeValue(NativeLayouts.NativeValue* a, uint flags)
    {
        DestroyNativeValue(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// The optional value is destroyed only through its OptionalBase part at the same address.
    /// </summary>
    internal unsafe static void DestroyOptionalValue(boost.OptionalValue* a)
    {
        DestroyOptionalBase((boost.optional_detail.OptionalBase*)a);
    }

    /// <summary>
    /// The pointer is returned whether or not the 264 bytes were released.
    /// </summary>
    internal unsafe static void* DeleteFormatter(Owl.Formatter* a, uint flags)
    {
        // The formatter is destroyed through its format base. The 264-byte free happens only when
        // bit 0 of flags is set, and that size has to match the allocation.
        DestroyBasicFormat((boost.BasicFormat*)a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 264uL);
        }
        return a;
    }

    /// <summary>
    /// Performs the same base destruction as DeleteFormatter without ever freeing, for formatters
    /// whose storage belongs to something else.
    /// </summary>
    internal unsafe static void DestroyFormatter(Owl.Formatter* a)
    {
        DestroyBasicFormat((boost.BasicFormat*)a);
    }

    /// <summary>
    /// Format items are destroyed first, then freed as 144 bytes only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DeleteFormatItem(boost.io.detail.FormatItem* a, uint flags)
    {
        DestroyFormatItem(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 144uL);
        }
        return a;
    }

    /// <summary>
    /// CountedImpl is destroyed through its sp_counted_base view.
    /// </summary>
    internal unsafe static void DestroyCountedImpl(boost.detail.CountedImpl* a)
    {
        DestroyCountedBase((boost.detail.sp_counted_base*)a);
    }

    /// <summary>
    /// object.ReferenceEquals ignores any overloaded == on the singleton type, so this tests the
    /// reference itself. The ref parameter is only read, never changed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSingletonSet(ref Owl.ISingleton pointee)
    {
        return !object.ReferenceEquals(pointee, null);
    }

    /// <summary>
    /// Exact inverse of IsSingletonSet, so for any value exactly one of the two returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSingletonNull(ref Owl.ISingleton pointee)
    {
        return object.ReferenceEquals(pointee, null);
    }

    /// <summary>
    /// Releases the exception_ptr through __ExceptionPtrDestroy.
    /// </summary>
    internal unsafe static void DestroyExceptionPtr(NativeLayouts.exception_ptr* a)
    {
        __ExceptionPtrDestroy(a);
    }

    /// <summary>
    /// Copies _Rhs into a with __ExceptionPtrCopy and returns a so the result can be used as an
    /// assignment value.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.exception_ptr* CopyExceptionPtr(NativeLayouts.exception_ptr* a, NativeLayouts.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(a, _Rhs);
        return a;
    }

    /// <summary>
    /// The count is in 2-byte chars, so it is doubled into bytes before memmove; for example, 5
    /// chars move 10 bytes. The destination pointer memmove returns is cast back to char*.
    /// </summary>
    internal unsafe static char* wmemmove(char* _S1, char* _S2, ulong _N)
    {
        return (char*)memmove(_S1, _S2, _N * 2uL);
    }

    /// <summary>
    /// Gives long.MaxValue as the largest signed size.
    /// </summary>
    internal unsafe static long MaxSignedSize()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// This overload allocates nothing: it ignores the size and returns _Where, so the object is
    /// built in storage the caller already owns.
    /// </summary>
    internal unsafe static void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Copies exactly one byte from _Right to _Left.
    /// </summary>
    internal unsafe static void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// The base-0 container has nothing to set up, so construction leaves its memory as it is.
    /// </summary>
    internal unsafe static void ConstructContainerBase0(NativeLayouts._Container_base0* a)
    {
    }

    /// <summary>
    /// Never reads source; it only zeroes the destination's first 8 bytes, so a copy starts with no
    /// link carried over from the original.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts._Container_base12* CopyContainerBase12(NativeLayouts._Container_base12* a, NativeLayouts._Container_base12* source)
    {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// Copies the parent's first 8 bytes into the iterator's first 8 bytes; with a null parent the
    /// iterator is left exactly as it was.
    /// </summary>
    internal unsafe static void AdoptParentContainer(NativeLayouts._Iterator_base12* a, NativeLayouts._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)a = *(long*)_Parent;
        }
    }

    /// <summary>
    /// Returns the count unchanged.
    /// </summary>
    internal unsafe static ulong PassCount(ulong _Count)
    {
        return _Count;
    }

    internal unsafe static void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    internal unsafe static ulong PassLength(ulong _Len)
    {
        return _Len;
    }

    /// <summary>
    /// Clearing means truncating to length 0 through TruncateLockInfo.
    /// </summary>
    internal unsafe static void ClearLockInfo(NativeLayouts.LockInfo* a)
    {
        TruncateLockInfo(a, 0uL);
    }

    /// <summary>
    /// Appends one char, then returns a so appends can be chained.
    /// </summary>
    internal unsafe static NativeLayouts.LockInfo* AppendChar(NativeLayouts.LockInfo* a, sbyte _Ch)
    {
        PushBackChar(a, _Ch);
        return a;
    }

    /// <summary>
    /// The wide buffer needs no setup, so the body is empty.
    /// </summary>
    internal unsafe static void ConstructWideBuffer(NativeLayouts.WideStringValue._Bxty* a)
    {
    }

    /// <summary>
    /// The string and its value share an address, so this is a pure reinterpretation with no offset
    /// or copy.
    /// </summary>
    internal unsafe static NativeLayouts.WideStringValue* GetWideValue(NativeLayouts.WideString* a)
    {
        return (NativeLayouts.WideStringValue*)a;
    }

    internal unsafe static void ConstructNarrowBuffer(NativeLayouts.NarrowStringValue._Bxty* a)
    {
    }

    /// <summary>
    /// Ignores _Al and returns a, so copying an allocator transfers nothing.
    /// </summary>
    internal unsafe static NativeLayouts.CharAllocator* CopyCharAllocator(NativeLayouts.CharAllocator* a, NativeLayouts.CharAllocator* _Al)
    {
        return a;
    }

    /// <summary>
    /// Same reinterpretation for narrow strings: the value sits at offset 0.
    /// </summary>
    internal unsafe static NativeLayouts.NarrowStringValue* GetNarrowValue(NativeLayouts.NarrowString* a)
    {
        return (NativeLayouts.NarrowStringValue*)a;
    }

    /// <summary>
    /// Identical to GetNarrowValue; the const and non-const forms return the same pointer.
    /// </summary>
    internal unsafe static NativeLayouts.NarrowStringValue* GetNarrowValueConst(NativeLayouts.NarrowString* a)
    {
        return (NativeLayouts.NarrowStringValue*)a;
    }

    /// <summary>
    /// The allocator view also starts at offset 0, so it has the same address as the value view of
    /// the same string.
    /// </summary>
    internal unsafe static NativeLayouts.CharAllocator* GetNarrowAllocator(NativeLayouts.NarrowString* a)
    {
        return (NativeLayouts.CharAllocator*)a;
    }

    internal unsafe static NativeLayouts.CharAllocator* GetNarrowAllocatorConst(NativeLayouts.NarrowString* a)
    {
        return (NativeLayouts.CharAllocator*)a;
    }

    /// <summary>
    /// Narrow strings need no extra setup beyond their parts, so this does nothing.
    /// </summary>
    internal unsafe static void InitNarrowString(NativeLayouts.NarrowString* a)
    {
    }

    /// <summary>
    /// Reports long.MaxValue as the limit for LockInfo, converted to ulong.
    /// </summary>
    internal unsafe static ulong LockInfoMaxSize(NativeLayouts.LockInfo* a)
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Compares the pointed-to values but returns a pointer. Ties go to _Left: with 7 and 7 the
    /// result is _Left, and with 3 and 9 it is _Right.
    /// </summary>
    internal unsafe static ulong* MaxOf(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Left >= *_Right)
        {
            result = (ulong*)_Left;
        }
        else
        {
            result = (ulong*)_Right;
        }
        return result;
    }

    internal unsafe static sbyte* AllocateChars(NativeLayouts.CharAllocator* a, ulong _Count)
    {
        if (_Count >= 4096)
        {
            return (sbyte*)AllocateLarge(_Count);
        }
        if (_Count != 0L)
        {
            return (sbyte*)@new(_Count);
        }
        return null;
    }

    /// <summary>
    /// Narrow chars are one byte each, so the count is passed to DeallocateBytes as the byte count
    /// unchanged.
    /// </summary>
    internal unsafe static void DeallocateChars(NativeLayouts.CharAllocator* a, sbyte* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count);
    }

    /// <summary>
    /// NativeBlock32_127 is read as a wide string value at the same address.
    /// </summary>
    internal unsafe static NativeLayouts.WideStringValue* GetBlockWideValue(NativeLayouts.NativeBlock32_127* a)
    {
        return (NativeLayouts.WideStringValue*)a;
    }

    /// <summary>
    /// Returns the same pointer as GetWideValue; only the name marks it as the read-only form.
    /// </summary>
    internal unsafe static NativeLayouts.WideStringValue* GetWideValueConst(NativeLayouts.WideString* a)
    {
        return (NativeLayouts.WideStringValue*)a;
    }

    /// <summary>
    /// The wide allocator view shares the string's starting address.
    /// </summary>
    internal unsafe static NativeLayouts.WideCharAllocator* GetWideAllocator(NativeLayouts.WideString* a)
    {
        return (NativeLayouts.WideCharAllocator*)a;
    }

    internal unsafe static void InitWideString(NativeLayouts.WideString* a)
    {
    }

    /// <summary>
    /// Opaque32Block033 is treated as a narrow string value at offset 0.
    /// </summary>
    internal unsafe static NativeLayouts.NarrowStringValue* GetOpaqueNarrowValue(NativeLayouts.Opaque32Block033* a)
    {
        return (NativeLayouts.NarrowStringValue*)a;
    }

    internal unsafe static NativeLayouts.NarrowStringValue* GetOpaqueNarrowValueConst(NativeLayouts.Opaque32Block033* a)
    {
        return (NativeLayouts.NarrowStringValue*)a;
    }

    /// <summary>
    /// Its allocator view is likewise the block's own address.
    /// </summary>
    internal unsafe static NativeLayouts.CharAllocator* GetOpaqueAllocator(NativeLayouts.Opaque32Block033* a)
    {
        return (NativeLayouts.CharAllocator*)a;
    }

    internal unsafe static NativeLayouts.CharAllocator* GetOpaqueAllocatorConst(NativeLayouts.Opaque32Block033* a)
    {
        return (NativeLayouts.CharAllocator*)a;
    }

    /// <summary>
    /// The narrow allocator reports ulong.MaxValue, which is larger than the long.MaxValue limit
    /// reported for LockInfo and for the wide allocator.
    /// </summary>
    internal unsafe static ulong CharAllocatorMaxSize(NativeLayouts.CharAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// The char count is doubled into bytes to match what AllocateWideChars requested; for example,
    /// 10 chars release 20 bytes. Unlike the allocation path, no clamp is applied here.
    /// </summary>
    internal unsafe static void DeallocateWideChars(NativeLayouts.WideCharAllocator* a, char* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 2uL);
    }

    /// <summary>
    /// Copies one wide char as a 2-byte short.
    /// </summary>
    internal unsafe static void AssignWideChar(char* _Left, char* _Right)
    {
        *(short*)_Left = *(short*)_Right;
    }

    /// <summary>
    /// Doubles the char count into bytes for memmove, the same conversion as wmemmove; for example,
    /// 3 chars move 6 bytes.
    /// </summary>
    internal unsafe static char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
    {
        return (char*)memmove(_First1, _First2, _Count * 2uL);
    }

    /// <summary>
    /// Read-only counterpart of GetBlockWideValue, returning the same address.
    /// </summary>
    internal unsafe static NativeLayouts.WideStringValue* GetBlockWideValueConst(NativeLayouts.NativeBlock32_127* a)
    {
        return (NativeLayouts.WideStringValue*)a;
    }

    internal unsafe static NativeLayouts.WideCharAllocator* GetBlockWideAllocator(NativeLayouts.NativeBlock32_127* a)
    {
        return (NativeLayouts.WideCharAllocator*)a;
    }

    /// <summary>
    /// Ties again go to _Left, because the test is _Right &gt;= _Left. For example, 4 and 4 yield
    /// _Left, and 8 and 2 yield _Right.
    /// </summary>
    internal unsafe static ulong* MinOf(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Right >= *_Left)
        {
            result = (ulong*)_Left;
        }
        else
        {
            result = (ulong*)_Right;
        }
        return result;
    }

    internal unsafe static sbyte* PassCharPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.CharAllocator* ForwardCharAllocator(NativeLayouts.CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.LockInfo* PassLockInfo(NativeLayouts.LockInfo* _Arg)
    {
        return _Arg;
    }

    internal unsafe static char* PassWideCharPointer(char* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static char** PassWidePointerRef(char** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Leaves both the pointer slot and the memory it points to untouched.
    /// </summary>
    internal unsafe static void DestroyWidePointer(NativeLayouts.WideCharAllocator* __unnamed000, char** _Ptr)
    {
    }

    internal unsafe static sbyte** PassCharPointerRef(sbyte** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Like the wide form, it leaves the narrow pointer slot and its target untouched.
    /// </summary>
    internal unsafe static void DestroyCharPointer(NativeLayouts.CharAllocator* __unnamed000, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Copies the 8-byte pointer value from a into _Ptr; the allocator argument is not used.
    /// </summary>
    internal unsafe static void ConstructCharPointer(NativeLayouts.CharAllocator* __unnamed000, sbyte** _Ptr, sbyte** a)
    {
        *(long*)_Ptr = *(long*)a;
    }

    internal unsafe static NativeLayouts.NarrowStringValue* PassNarrowValue(NativeLayouts.NarrowStringValue* _Val)
    {
        return _Val;
    }

    internal unsafe static void* AllocateRaw(ulong _Bytes)
    {
        if (_Bytes >= 4096)
        {
            return AllocateLarge(_Bytes);
        }
        if (_Bytes != 0L)
        {
            return @new(_Bytes);
        }
        return null;
    }

    /// <summary>
    /// Returns one less than long.MaxValue, which is a different limit from the long.MaxValue
    /// returned by WideAllocatorMaxSize.
    /// </summary>
    internal unsafe static ulong WideHolderMaxSize(NativeLayouts.WideStringHolder* a)
    {
        return 9223372036854775806uL;
    }

    internal unsafe static char* AllocateWideChars(NativeLayouts.WideCharAllocator* a, ulong _Count)
    {
        ulong byteCount = _Count * 2uL;
        // A count above long.MaxValue cannot be doubled within 64 bits, because 2^63 times 2 wraps
        // to 0. The byte count is therefore pinned to ulong.MaxValue and falls through to
        // AllocateLarge instead of becoming a tiny or null request.
        if (long.MaxValue < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096)
        {
            if (byteCount != 0L)
            {
                return (char*)@new(byteCount);
            }
            return null;
        }
        return (char*)AllocateLarge(byteCount);
    }

    internal unsafe static NativeLayouts.WideCharAllocator* PassWideAllocator(NativeLayouts.WideCharAllocator* a)
    {
        return a;
    }

    internal unsafe static NativeLayouts.CharAllocator* SelectCharAllocator(NativeLayouts.CharAllocator* a)
    {
        return a;
    }

    internal unsafe static NativeLayouts.WideStringValue._Bxty* PassWideBuffer(NativeLayouts.WideStringValue._Bxty* a)
    {
        return a;
    }

    /// <summary>
    /// The wide allocator reports long.MaxValue as its limit.
    /// </summary>
    internal unsafe static ulong WideAllocatorMaxSize(NativeLayouts.WideCharAllocator* allocator)
    {
        return long.MaxValue;
    }

    internal unsafe static NativeLayouts.WideCharAllocator* GetWideAllocatorConst(NativeLayouts.WideString* a)
    {
        return (NativeLayouts.WideCharAllocator*)a;
    }

    internal unsafe static NativeLayouts.NarrowStringValue._Bxty* PassNarrowBuffer(NativeLayouts.NarrowStringValue._Bxty* a)
    {
        return a;
    }

    internal unsafe static NativeLayouts.WideCharAllocator* GetBlockWideAllocatorConst(NativeLayouts.NativeBlock32_127* a)
    {
        return (NativeLayouts.WideCharAllocator*)a;
    }

    internal unsafe static NativeLayouts.CharAllocator* MoveCharAllocator(NativeLayouts.CharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 8-byte wide pointer value from a into _Ptr; the allocator argument is not used.
    /// </summary>
    internal unsafe static void ConstructWidePointer(NativeLayouts.WideCharAllocator* __unnamed000, char** _Ptr, char** a)
    {
        *(long*)_Ptr = *(long*)a;
    }

    internal unsafe static sbyte** MoveCharPointerRef(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Uses the same clamp as AllocateWideChars: 3 gives 6, but any count above long.MaxValue gives
    /// ulong.MaxValue rather than a wrapped product.
    /// </summary>
    internal unsafe static ulong WideByteCount(ulong _Count)
    {
        ulong byteCount = _Count * 2uL;
        ulong result = ((9223372036854775807uL < _Count) ? 18446744073709551615uL : byteCount);
        byteCount = result;
        return byteCount;
    }

    internal unsafe static char** MoveWidePointerRef(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The second group of category fields is filled independently, with one getter call for each
    /// field.
    /// </summary>
    internal unsafe static void InitPrimaryCategory2()
    {
        primaryCategory2 = GetPrimaryCategory();
    }

    internal unsafe static void InitPrimaryCategoryAlias2()
    {
        primaryCategoryAlias2 = GetPrimaryCategory();
    }

    internal unsafe static void InitSecondaryCategory2()
    {
        secondaryCategory2 = GetSecondaryCategory();
    }

    /// <summary>
    /// A localized string is destroyed before the optional 8-byte free, and the pointer is returned
    /// either way.
    /// </summary>
    internal unsafe static void* DeleteLocalizedString(CmnSys.LocalizedString* a, uint flags)
    {
        DestroyLocalizedString(a);
        if ((flags & 1u) != 0u)
        {
            // Localized strings occupy 8 bytes, unlike the 16-byte blocks elsewhere, and only bit
            // 0 of flags triggers the free.
            @delete(a, 8uL);
        }
        return a;
    }

    /// <summary>
    /// Layout24Record07 is destroyed through its ref-count base.
    /// </summary>
    internal unsafe static void DestroyLayout24Record07(NativeLayouts.Layout24Record07* a)
    {
        DestroyRefCountBase((NativeLayouts._Ref_count_base*)a);
    }

    /// <summary>
    /// The third category group follows the same pattern, with each field getting its own call.
    /// </summary>
    internal unsafe static void InitPrimaryCategory3()
    {
        primaryCategory3 = GetPrimaryCategory();
    }

    internal unsafe static void InitPrimaryCategoryAlias3()
    {
        primaryCategoryAlias3 = GetPrimaryCategory();
    }

    internal unsafe static void InitSecondaryCategory3()
    {
        secondaryCategory3 = GetSecondaryCategory();
    }

    /// <summary>
    /// The fourth category group follows the same pattern.
    /// </summary>
    internal unsafe static void InitPrimaryCategory4()
    {
        primaryCategory4 = GetPrimaryCategory();
    }

    internal unsafe static void InitPrimaryCategoryAlias4()
    {
        primaryCategoryAlias4 = GetPrimaryCategory();
    }

    internal unsafe static void InitSecondaryCategory4()
    {
        secondaryCategory4 = GetSecondaryCategory();
    }

    /// <summary>
    /// The native object is destroyed, then freed as 16 bytes if bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DeleteNativeCppObject(NativeLayouts.NativeCppObject* a, uint flags)
    {
        DestroyNativeCppObject(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// The response holder is destroyed, then freed as 16 bytes only when bit 0 is set.
    /// </summary>
    internal unsafe static void* DeleteResponseCallbackHolder(NativeLayouts.ResponseCallbackHolder* a, uint flags)
    {
        DestroyResponseCallbackHolder(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// The request holder is handled in the same way as the response holder.
    /// </summary>
    internal unsafe static void* DeleteRequestCallbackHolder(NativeLayouts.RequestCallbackHolder* a, uint flags)
    {
        DestroyRequestCallbackHolder(a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 16uL);
        }
        return a;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the 8 bytes stored in the root, frees it and zeroes the slot.
    /// Once freed, the managed handler is no longer kept alive by this root, and each handle has to
    /// be freed exactly once.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeResponseHandlerRoot(ResponseHandlerRoot* a)
    {
        // The root's first 8 bytes hold the IntPtr form of the handle written by
        // InitResponseHandlerRoot or CopyResponseHandlerRoot.
        nint value = new IntPtr(*(long*)a);
        GCHandle handle = GCHandle.FromIntPtr(value);
        handle.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Makes a new, separate handle to the same target instead of copying r's handle value, so each
    /// root owns its own handle and can be freed on its own.
    /// </summary>
    [SpecialName]
    internal unsafe static ResponseHandlerRoot* CopyResponseHandlerRoot(ResponseHandlerRoot* a, ResponseHandlerRoot* r)
    {
        nint value = new IntPtr(*(long*)r);
        // Reads r's handle, takes its Target, allocates a fresh normal handle for it and stores
        // that handle's IntPtr.
        IntPtr value2 = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(value).Target));
        *(long*)a = (long)value2;
        return a;
    }

    /// <summary>
    /// Request-side counterpart of FreeResponseHandlerRoot, with the same free-then-zero steps.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeRequestHandlerRoot(RequestHandlerRoot* a)
    {
        nint value = new IntPtr(*(long*)a);
        GCHandle handle = GCHandle.FromIntPtr(value);
        handle.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Gives a its own new handle to r's target, so a and r each need one Free.
    /// </summary>
    [SpecialName]
    internal unsafe static RequestHandlerRoot* CopyRequestHandlerRoot(RequestHandlerRoot* a, RequestHandlerRoot* r)
    {
        nint value = new IntPtr(*(long*)r);
        IntPtr value2 = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(value).Target));
        *(long*)a = (long)value2;
        return a;
    }

    /// <summary>
    /// RefCountBlockC is destroyed through its ref-count base.
    /// </summary>
    internal unsafe static void DestroyRefCountBlockC(NativeLayouts.RefCountBlockC* a)
    {
        DestroyRefCountBase((NativeLayouts._Ref_count_base*)a);
    }

    /// <summary>
    /// RefCountBlockB is destroyed through its ref-count base.
    /// </summary>
    internal unsafe static void DestroyRefCountBlockB(NativeLayouts.RefCountBlockB* a)
    {
        DestroyRefCountBase((NativeLayouts._Ref_count_base*)a);
    }

    /// <summary>
    /// Layout16Bytes91 is destroyed only through its response-holder view at the same address.
    /// </summary>
    internal unsafe static void DestroyLayout16Bytes91(NativeLayouts.Layout16Bytes91* a)
    {
        DestroyResponseCallbackHolder((NativeLayouts.ResponseCallbackHolder*)a);
    }

    /// <summary>
    /// Layout16Bytes90 is destroyed only through its request-holder view.
    /// </summary>
    internal unsafe static void DestroyLayout16Bytes90(NativeLayouts.Layout16Bytes90* a)
    {
        DestroyRequestCallbackHolder((NativeLayouts.RequestCallbackHolder*)a);
    }

    /// <summary>
    /// NativeBlock131Size16 is torn down as a response holder.
    /// </summary>
    internal unsafe static void DestroyNativeBlock131Size16(NativeLayouts.NativeBlock131Size16* a)
    {
        DestroyResponseCallbackHolder((NativeLayouts.ResponseCallbackHolder*)a);
    }

    /// <summary>
    /// NativeBlock130Size16 is torn down as a request holder.
    /// </summary>
    internal unsafe static void DestroyNativeBlock130Size16(NativeLayouts.NativeBlock130Size16* a)
    {
        DestroyRequestCallbackHolder((NativeLayouts.RequestCallbackHolder*)a);
    }

    /// <summary>
    /// Allocates a normal GCHandle for the handler and stores its IntPtr in the root's first 8
    /// bytes, which keeps the delegate reachable until FreeResponseHandlerRoot runs.
    /// </summary>
    internal unsafe static ResponseHandlerRoot* InitResponseHandlerRoot(ResponseHandlerRoot* a, GuiClr.SavedViews.InteropCollaborationResponseHandler t)
    {
        IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
        *(long*)a = (long)value;
        return a;
    }

    /// <summary>
    /// Request-side counterpart: stores a new handle to the request handler in the root.
    /// </summary>
    internal unsafe static RequestHandlerRoot* InitRequestHandlerRoot(RequestHandlerRoot* a, GuiClr.SavedViews.InteropRequestCollaborationHandler t)
    {
        IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
        *(long*)a = (long)value;
        return a;
    }

    /// <summary>
    /// Copies only through the HandlerBindingBaseA view and returns a.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.HandlerBindingA* CopyHandlerBindingA(NativeLayouts.HandlerBindingA* a, NativeLayouts.HandlerBindingA* source)
    {
        CopyHandlerBindingBaseA((NativeLayouts.HandlerBindingBaseA*)a, (NativeLayouts.HandlerBindingBaseA*)source);
        return a;
    }

    /// <summary>
    /// Copies only through the HandlerBindingBaseB view and returns a.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.HandlerBindingB* CopyHandlerBindingB(NativeLayouts.HandlerBindingB* a, NativeLayouts.HandlerBindingB* source)
    {
        CopyHandlerBindingBaseB((NativeLayouts.HandlerBindingBaseB*)a, (NativeLayouts.HandlerBindingBaseB*)source);
        return a;
    }

    /// <summary>
    /// Copies the BaseValue part first and the request holder second, both read from the same
    /// source address.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.Layout16Bytes90* CopyLayout16Bytes90(NativeLayouts.Layout16Bytes90* a, NativeLayouts.Layout16Bytes90* source)
    {
        CopyBaseValue((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
        CopyRequestCallbackHolder((NativeLayouts.RequestCallbackHolder*)a, (NativeLayouts.RequestCallbackHolder*)source);
        return a;
    }

    /// <summary>
    /// The same two-step copy for the response layout: BaseValue first, then the response holder.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.Layout16Bytes91* CopyLayout16Bytes91(NativeLayouts.Layout16Bytes91* a, NativeLayouts.Layout16Bytes91* source)
    {
        CopyBaseValue((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
        CopyResponseCallbackHolder((NativeLayouts.ResponseCallbackHolder*)a, (NativeLayouts.ResponseCallbackHolder*)source);
        return a;
    }

    /// <summary>
    /// NativeBlock130Size16 copies only its request-holder part.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.NativeBlock130Size16* CopyNativeBlock130Size16(NativeLayouts.NativeBlock130Size16* a, NativeLayouts.NativeBlock130Size16* source)
    {
        CopyRequestCallbackHolder((NativeLayouts.RequestCallbackHolder*)a, (NativeLayouts.RequestCallbackHolder*)source);
        return a;
    }

    /// <summary>
    /// NativeBlock131Size16 copies only its response-holder part.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.NativeBlock131Size16* CopyNativeBlock131Size16(NativeLayouts.NativeBlock131Size16* a, NativeLayouts.NativeBlock131Size16* source)
    {
        CopyResponseCallbackHolder((NativeLayouts.ResponseCallbackHolder*)a, (NativeLayouts.ResponseCallbackHolder*)source);
        return a;
    }

    /// <summary>
    /// Returns a after the optional 64-byte free, so it may point to freed memory when bit 0 was
    /// set.
    /// </summary>
    internal unsafe static void* DeleteNativeBlock64_18(NativeLayouts.NativeBlock64_18* a, uint flags)
    {
        // The block is destroyed through its 64-byte base, and the storage is freed with size 64
        // only when bit 0 of flags is set.
        DestroyNativeBlock64Base((NativeLayouts.NativeBlock64Base*)a);
        if ((flags & 1u) != 0u)
        {
            @delete(a, 64uL);
        }
        return a;
    }
}
