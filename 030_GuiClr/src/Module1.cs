/*
 * Holds static helpers that the managed types call. Teardown helpers reinterpret a typed pointer
 * and hand it to a shared routine. Destroy methods that take a flag free the object only when bit
 * 0 of that flag is set. Handle helpers store GCHandles as raw 64-bit values inside native blocks.
 * One-shot initializers fill static fields with sizes from GuiClr.Layout or with the results of
 * gzx and gzy.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The result is marshalled as a one-byte bool for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEmpty(boost.sm* pointee)
    {
        return !hog(pointee);
    }

    internal static unsafe void* DestroyDeviceInfo(GuiClr.Forms.DeviceInfoTuple_t* e, uint r)
    {
        // Runs fqg on the object first; bit 0 of r then decides whether @delete frees the block.
        // For example, r = 1 or 3 frees it and r = 0 or 2 does not. The pointer is returned either
        // way, so callers must not use it after a call with bit 0 set.
        fqg(e);
        if ((r & 1u) != 0u)
        {
            @delete(e);
        }
        return e;
    }

    internal static void SetSmallWidth()
    {
        // Each Set and Init method stores one value from Layout.ScaleX or ScaleY into its own
        // static field. The field keeps that result and is not recomputed unless the method runs
        // again. cne, crw, cxh and dag all receive ScaleX(250) from separate methods, so changing
        // one of them leaves the others as they are.
        cne = GuiClr.Layout.ScaleX(250);
    }

    internal static void SetNarrowWidth()
    {
        cog = GuiClr.Layout.ScaleX(30);
    }

    internal static unsafe void InitPrimary1()
    {
        // The InitPrimary methods each store the result of gzx, and the InitSecondary methods the
        // result of gzy, into separate static fields. Each field therefore holds the value from
        // its own call.
        cpn = gzx();
    }

    internal static unsafe void InitPrimary2()
    {
        crs = gzx();
    }

    internal static unsafe void InitSecondary1()
    {
        cqy = gzy();
    }

    internal static void InitWidth300()
    {
        crt = GuiClr.Layout.ScaleX(300);
    }

    internal static void InitWidth250A()
    {
        crw = GuiClr.Layout.ScaleX(250);
    }

    internal static unsafe void DestroyCountedA(boost.detail.tc* e)
    {
        // The pointer is reinterpreted as sp_counted_base before gte runs, so the holder type must
        // begin with that layout. DestroyCountedB through DestroyCountedE follow the same pattern
        // for their own types.
        gte((boost.detail.sp_counted_base*)e);
    }

    internal static unsafe void* DestroyWebLink(CmnClient.WebLink* e, uint r)
    {
        // Follows the same bit-0 rule as DestroyDeviceInfo, with hqu run on the object before the
        // optional delete.
        hqu(e);
        if ((r & 1u) != 0u)
        {
            @delete(e);
        }
        return e;
    }

    internal static void InitWidth350()
    {
        cur = GuiClr.Layout.ScaleX(350);
    }

    internal static void InitWidth500()
    {
        cwe = GuiClr.Layout.ScaleX(500);
    }

    internal static void InitWidth250B()
    {
        cxh = GuiClr.Layout.ScaleX(250);
    }

    internal static void InitWidth160A()
    {
        cwl = GuiClr.Layout.ScaleX(160);
    }

    internal static void InitWidth160B()
    {
        cwz = GuiClr.Layout.ScaleX(160);
    }

    internal static unsafe void InitPrimary3()
    {
        cyw = gzx();
    }

    internal static unsafe void InitPrimary4()
    {
        dba = gzx();
    }

    internal static unsafe void InitSecondary2()
    {
        dab = gzy();
    }

    internal static void InitWidth250C()
    {
        dag = GuiClr.Layout.ScaleX(250);
    }

    internal static void InitHeight125()
    {
        // Vertical sizes such as this one go through ScaleY, and horizontal widths through ScaleX.
        cze = GuiClr.Layout.ScaleY(125);
    }

    internal static unsafe void DestroyListA(std.tk* e)
    {
        // Four list types share one teardown: each pointer is reinterpreted as std.tp and passed
        // to hri.
        hri((std.tp*)e);
    }

    internal static unsafe void DestroyListB(std.tl* e)
    {
        hri((std.tp*)e);
    }

    internal static unsafe void DestroyListC(std.tn* e)
    {
        hri((std.tp*)e);
    }

    internal static unsafe void DestroyListD(std.to* e)
    {
        hri((std.tp*)e);
    }

    [DebuggerStepThrough]
    internal static unsafe SizedBlock8E* AllocHandle(SizedBlock8E* e)
    {
        // Allocates a normal GCHandle with no target and writes its value into the block's first
        // eight bytes. The handle stays allocated until FreeHandle releases it.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)e = (long)intPtr.ToPointer();
        return e;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(SizedBlock8E* e)
    {
        IntPtr intPtr = new IntPtr(*(long*)e);
        // Rebuilds the GCHandle from the stored value, frees it and zeroes the slot. Converting a
        // zero value back into a GCHandle throws, so each slot must be freed exactly once after it
        // is allocated or cloned.
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)e = 0L;
    }

    [SpecialName]
    internal static unsafe SizedBlock8E* CloneHandle(SizedBlock8E* e, SizedBlock8E* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        IntPtr intPtr2;
        GCHandle gCHandle = (GCHandle)intPtr;
        // Reads the handle stored in r and allocates a new handle to the same target in e. The two
        // blocks then own separate handles, each of which must be freed on its own, and r must
        // hold a live handle when this runs.
        intPtr2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(long*)e = (long)intPtr2.ToPointer();
        return e;
    }

    internal static unsafe void* DestroyNode(std.tn._Node* e, uint r)
    {
        // Follows the same bit-0 delete rule, with fyz run first.
        fyz(e);
        if ((r & 1u) != 0u)
        {
            @delete(e);
        }
        return e;
    }

    internal static unsafe void InitPrimary5()
    {
        ddm = gzx();
    }

    internal static unsafe void InitPrimary6()
    {
        dfz = gzx();
    }

    internal static unsafe void InitSecondary3()
    {
        dew = gzy();
    }

    internal static void InitWidth722()
    {
        dfb = GuiClr.Layout.ScaleX(722);
    }

    internal static void InitHeight400()
    {
        dhj = GuiClr.Layout.ScaleY(400);
    }

    internal static void InitWidth135()
    {
        dea = GuiClr.Layout.ScaleX(135);
    }

    internal static void InitWidth90()
    {
        ddi = GuiClr.Layout.ScaleX(90);
    }

    internal static unsafe void DestroyCountedB(boost.detail.tu* e)
    {
        gte((boost.detail.sp_counted_base*)e);
    }

    internal static unsafe void InitPrimary7()
    {
        dko = gzx();
    }

    internal static unsafe void InitPrimary8()
    {
        dmq = gzx();
    }

    internal static unsafe void InitSecondary4()
    {
        dlw = gzy();
    }

    internal static void InitWidth12()
    {
        dln = GuiClr.Layout.ScaleX(12);
    }

    internal static void InitHeight7()
    {
        dma = GuiClr.Layout.ScaleY(7);
    }

    internal static void InitWidth190()
    {
        dob = GuiClr.Layout.ScaleX(190);
    }

    internal static void InitWidth160C()
    {
        dmr = GuiClr.Layout.ScaleX(160);
    }

    internal static void InitWidth185()
    {
        dky = GuiClr.Layout.ScaleX(185);
    }

    internal static unsafe void DestroyContainer(std.ua* e)
    {
        // Reinterprets the pointer as std.ub and passes it to hsx.
        hsx((std.ub*)e);
    }

    internal static unsafe void DestroyUuidVector(GuiClr.App.UuidVect_t* e)
    {
        hmm((std.hu*)e);
    }

    internal static unsafe void DestroyMapA(std.ud* e)
    {
        // Four map types share one teardown: each is reinterpreted as std.sy and passed to hnu.
        hnu((std.sy*)e);
    }

    internal static unsafe void DestroyMapB(std.ue* e)
    {
        hnu((std.sy*)e);
    }

    internal static unsafe void DestroyMapC(std.uf* e)
    {
        hnu((std.sy*)e);
    }

    internal static unsafe void DestroyMapD(std.ug* e)
    {
        hnu((std.sy*)e);
    }

    internal static unsafe void InitPrimary9()
    {
        dox = gzx();
    }

    internal static unsafe void InitPrimary10()
    {
        dqv = gzx();
    }

    internal static unsafe void InitSecondary5()
    {
        dqa = gzy();
    }

    internal static unsafe void DestroyCountedC(boost.detail.um* e)
    {
        gte((boost.detail.sp_counted_base*)e);
    }

    internal static unsafe void* DestroyViewTab(CmnClient.ViewTab* e, uint r)
    {
        // Follows the same bit-0 delete rule, with htv run first.
        htv(e);
        if ((r & 1u) != 0u)
        {
            @delete(e);
        }
        return e;
    }

    internal static unsafe void InitPrimary11()
    {
        dsx = gzx();
    }

    internal static unsafe void InitPrimary12()
    {
        duu = gzx();
    }

    internal static unsafe void InitSecondary6()
    {
        dua = gzy();
    }

    internal static void InitWidth280()
    {
        dte = GuiClr.Layout.ScaleX(280);
    }

    internal static unsafe void InitPrimary13()
    {
        dwp = gzx();
    }

    internal static unsafe void InitPrimary14()
    {
        dys = gzx();
    }

    internal static unsafe void InitSecondary7()
    {
        dxt = gzy();
    }

    internal static void InitHeight300()
    {
        dyu = GuiClr.Layout.ScaleY(300);
    }

    internal static void InitWidth150()
    {
        dxx = GuiClr.Layout.ScaleX(150);
    }

    internal static void InitHeight250()
    {
        dwx = GuiClr.Layout.ScaleY(250);
    }

    internal static void InitWidth230()
    {
        dyt = GuiClr.Layout.ScaleX(230);
    }

    internal static void InitHeight50A()
    {
        // dyp and efs both receive ScaleY(50) from separate methods; likewise eer and eed both get
        // ScaleX(265).
        dyp = GuiClr.Layout.ScaleY(50);
    }

    internal static unsafe void InitPrimary15()
    {
        ect = gzx();
    }

    internal static unsafe void InitPrimary16()
    {
        efa = gzx();
    }

    internal static unsafe void InitSecondary8()
    {
        eeb = gzy();
    }

    internal static void InitWidth315()
    {
        egn = GuiClr.Layout.ScaleX(315);
    }

    internal static void InitHeight170()
    {
        edp = GuiClr.Layout.ScaleY(170);
    }

    internal static void InitWidth290()
    {
        eeu = GuiClr.Layout.ScaleX(290);
    }

    internal static void InitWidth265A()
    {
        eer = GuiClr.Layout.ScaleX(265);
    }

    internal static void InitHeight50B()
    {
        efs = GuiClr.Layout.ScaleY(50);
    }

    internal static void InitWidth265B()
    {
        eed = GuiClr.Layout.ScaleX(265);
    }

    internal static void InitHeight60()
    {
        edw = GuiClr.Layout.ScaleY(60);
    }

    internal static void InitHeight40()
    {
        efj = GuiClr.Layout.ScaleY(40);
    }

    internal static void InitWidth200A()
    {
        ecv = GuiClr.Layout.ScaleX(200);
    }

    internal static void InitWidth235()
    {
        edx = GuiClr.Layout.ScaleX(235);
    }

    internal static void InitHeight35()
    {
        efc = GuiClr.Layout.ScaleY(35);
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleUy(GcHandleSlot* e)
    {
        // Performs the same release as FreeHandle for the GcHandleSlot layout: frees the handle
        // stored in the first eight bytes, then zeroes them.
        IntPtr intPtr = new IntPtr(*(long*)e);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)e = 0L;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandleUz(GcHandleRef* e)
    {
        // Performs the same release for the GcHandleRef layout.
        IntPtr intPtr = new IntPtr(*(long*)e);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)e = 0L;
    }

    internal static unsafe void DestroyHandleHolderA(NativeBridge.va* e)
    {
        // Each handle holder is reinterpreted as its matching NativeBridge type before teardown:
        // va becomes vb for gpr, and vc becomes vd for gpu.
        gpr((NativeBridge.vb*)e);
    }

    internal static unsafe void DestroyHandleHolderB(NativeBridge.vc* e)
    {
        gpu((NativeBridge.vd*)e);
    }

    internal static unsafe void DestroyCountedD(boost.detail.ve* e)
    {
        gte((boost.detail.sp_counted_base*)e);
    }

    internal static unsafe void DestroyCountedE(boost.detail.vf* e)
    {
        gte((boost.detail.sp_counted_base*)e);
    }

    internal static void InitWidth200B()
    {
        // emc gets the same ScaleX(200) input as ecv in InitWidth200A, but the two fields are set
        // by separate calls.
        emc = GuiClr.Layout.ScaleX(200);
    }
}
