/*
 * Fills Module1's static layout size fields and provides release and test helpers for managed
 * controls, GCHandle slots and native objects. Most sizing methods pass one number through
 * GuiClr.Layout.ScaleX or ScaleY and store the result in a static field, so a field holds its
 * scaled value only after its method has run; hoa is derived from hoo and needs hoo set first.
 * Control helpers dispose the object held by ref and null the reference. GCHandle helpers treat
 * the first 8 bytes of a native slot as a handle value: the allocate and copy methods write a new
 * handle there, the release methods free it and write 0, and every copy gets its own handle, so
 * each slot frees only the handle it owns. Many other helpers reinterpret a native pointer and
 * pass it to a shared routine, and the boolean helpers return one-byte values for native callers.
 */
using System;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1 {
    /// <summary>
    /// Caches ScaleX(795) in fqh. Until this runs, fqh keeps whatever it held before, so it must
    /// run before any layout code reads fqh.
    /// </summary>
    internal static void orm() {
        fqh = GuiClr.Layout.ScaleX(795);
    }

    internal static void orn() {
        fpa = GuiClr.Layout.ScaleX(25);
    }

    /// <summary>
    /// frn, ftj and frk are each set to ScaleX(300) by separate calls. They start out equal but are
    /// distinct fields that can later be changed independently.
    /// </summary>
    internal static void oro() {
        frn = GuiClr.Layout.ScaleX(300);
    }

    internal static void orp() {
        fsp = GuiClr.Layout.ScaleY(25);
    }

    internal static void orq() {
        fqq = GuiClr.Layout.ScaleY(100);
    }

    internal static void orr() {
        frr = GuiClr.Layout.ScaleY(155);
    }

    internal static void ors() {
        frp = GuiClr.Layout.ScaleX(345);
    }

    internal static void ort() {
        ftj = GuiClr.Layout.ScaleX(300);
    }

    internal static void oru() {
        fri = GuiClr.Layout.ScaleX(450);
    }

    /// <summary>
    /// Uses the same design number as ort but through ScaleY, so fru and ftj can differ whenever
    /// the two scalers return different values for 300.
    /// </summary>
    internal static void orv() {
        fru = GuiClr.Layout.ScaleY(300);
    }

    internal static void orw() {
        fqc = GuiClr.Layout.ScaleY(340);
    }

    internal static void orx() {
        fql = GuiClr.Layout.ScaleX(400);
    }

    internal static void ory() {
        fsk = GuiClr.Layout.ScaleY(275);
    }

    /// <summary>
    /// fpn is filled the same way as the sizes above: scaled once, then read from the field.
    /// </summary>
    internal static void orz() {
        fpn = GuiClr.Layout.ScaleX(50);
    }

    internal static void osa() {
        fqm = GuiClr.Layout.ScaleY(24);
    }

    internal static void osb() {
        fqd = GuiClr.Layout.ScaleY(30);
    }

    internal static void osc() {
        frk = GuiClr.Layout.ScaleX(300);
    }

    internal static void osd() {
        ftg = GuiClr.Layout.ScaleX(325);
    }

    internal static void ose() {
        fpd = GuiClr.Layout.ScaleY(300);
    }

    internal static void osf() {
        fqj = GuiClr.Layout.ScaleX(150);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool osg(uint fcc) {
        switch (fcc) {
            case 0x49595556:    // 'IYUV'
            case 0x4d535643:    // 'MSVC'
                return true;
        }

        return false;
    }

    /// <summary>
    /// Reinterprets e as std.acm* and hands it to tfd. The cast moves no address, so tfd works on
    /// exactly the memory the caller passed.
    /// </summary>
    internal unsafe static void osh(std.ack* e) {
        tfd((std.acm*)e);
    }

    /// <summary>
    /// Disposes the Divider in the caller's variable, then sets that variable to null. A second
    /// call finds null and does nothing, and a null input skips Dispose and only writes null back.
    /// </summary>
    internal static void osj(ref GuiClr.Base.Controls.Divider pointee) {
        // Copies the reference first, so the null test and Dispose act on the same object even
        // though pointee is a ref.
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    /// <summary>
    /// Applies the same dispose-then-null steps to an ImagePanel.
    /// </summary>
    internal static void osk(ref GuiClr.ImagePanel.ImagePanel pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool osl(ref string pointee) {
        return (pointee == null);
    }

    /// <summary>
    /// Runs sxu on the Path, then frees the Path's own storage only when bit 0 of m is set. For
    /// example, m=1 or m=3 deletes, while m=0 or m=2 leaves the memory with the caller. e is
    /// returned either way, so after a delete the returned pointer must not be dereferenced.
    /// </summary>
    internal unsafe static void* osp(Eagle.Fs.Path* e, uint m) {
        // Cleanup runs before delete so that sxu never touches freed memory.
        sxu(e);

        if ((m & 1) != 0) {
            delete((void*)e);
        }

        return (void*)e;
    }

    /// <summary>
    /// Views this type as sp_counted_base and passes it to sao. Many boost.detail types below take
    /// this same route, so any change to sao affects all of them.
    /// </summary>
    internal unsafe static void osr(boost.detail.acu* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void otl(boost.acr* e) {
        tfw((boost.Chunk04*)e);
    }

    [DebuggerStepThrough()]
    internal static unsafe void oto(GcHandleBox* e) {
        // The handle is read as a 64-bit integer, matching the 8 bytes that the allocate and copy
        // helpers write.
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void otp(GcHandleSlot* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    /// <summary>
    /// Views the block as NativeHandles.adf so that otn can process it. No memory is freed here.
    /// </summary>
    internal unsafe static void ots(NativeHandles.Block20* e) {
        otn((NativeHandles.adf*)e);
    }

    internal unsafe static void otw(boost.detail.adg* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    [DebuggerStepThrough()]
    internal static unsafe void our(aea* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void ous(GcHandleCell* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void ouy(GcHandleTag* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    internal unsafe static void ova(boost.aei* e) {
        tgq((boost.Chunk07*)e);
    }

    internal unsafe static void ovf(boost.aej* e) {
        tgr((boost.ael*)e);
    }

    /// <summary>
    /// ovh, ovi and ovj each pass a NativeHandles block to its own routine through a cast.
    /// </summary>
    internal unsafe static void ovh(NativeHandles.Block24* e) {
        ouq((NativeHandles.aed*)e);
    }

    internal unsafe static void ovi(NativeHandles.Block25* e) {
        ouv((NativeHandles.aef*)e);
    }

    internal unsafe static void ovj(NativeHandles.Block34* e) {
        oux((NativeHandles.aeh*)e);
    }

    /// <summary>
    /// ovv, ovw and ovx all reach sao through the sp_counted_base view.
    /// </summary>
    internal unsafe static void ovv(boost.detail.aeq* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void ovw(boost.detail.aer* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void ovx(boost.detail.aes* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    /// <summary>
    /// Stores sae's result in gef. oxr makes its own separate sae call and oxs calls saf, so the
    /// three fields are filled by independent calls in whatever order the caller runs them.
    /// </summary>
    internal unsafe static void oxq() {
        gef = sae();
    }

    internal unsafe static void oxr() {
        git = sae();
    }

    internal unsafe static void oxs() {
        ggt = saf();
    }

    /// <summary>
    /// ghd is the largest horizontal value in this group and is scaled like the rest.
    /// </summary>
    internal static void oxu() {
        ghd = GuiClr.Layout.ScaleX(1000);
    }

    internal static void oxv() {
        glk = GuiClr.Layout.ScaleY(580);
    }

    internal static void oxw() {
        ges = GuiClr.Layout.ScaleX(100);
    }

    internal static void oxx() {
        gic = GuiClr.Layout.ScaleX(300);
    }

    internal static void oxy() {
        gjz = GuiClr.Layout.ScaleY(55);
    }

    internal static void oxz() {
        ghn = GuiClr.Layout.ScaleX(250);
    }

    internal static void oya() {
        gio = GuiClr.Layout.ScaleX(425);
    }

    /// <summary>
    /// ggp and gfd are both set to ScaleY(30) by separate methods.
    /// </summary>
    internal static void oyb() {
        ggp = GuiClr.Layout.ScaleY(30);
    }

    internal static void oyc() {
        gky = GuiClr.Layout.ScaleY(45);
    }

    internal static void oyd() {
        ggy = GuiClr.Layout.ScaleX(260);
    }

    internal static void oye() {
        ghb = GuiClr.Layout.ScaleX(225);
    }

    internal static void oyf() {
        ggf = GuiClr.Layout.ScaleX(325);
    }

    internal static void oyg() {
        gfd = GuiClr.Layout.ScaleY(30);
    }

    /// <summary>
    /// gfx takes ScaleX(44). It is stored on its own and is not derived from any neighbouring
    /// field.
    /// </summary>
    internal static void oyh() {
        gfx = GuiClr.Layout.ScaleX(44);
    }

    internal static void oym() {
        gjj = GuiClr.Layout.ScaleX(300);
    }

    internal static void oyn() {
        gfy = GuiClr.Layout.ScaleY(270);
    }

    internal static void oyo() {
        giy = GuiClr.Layout.ScaleY(225);
    }

    internal static void oyp() {
        geh = GuiClr.Layout.ScaleY(100);
    }

    internal static void oyq() {
        gip = GuiClr.Layout.ScaleY(100);
    }

    /// <summary>
    /// Runs tiz on the vector and returns the same pointer, so the caller can use the call's result
    /// as the prepared object. oyv sends the same type to tja instead.
    /// </summary>
    internal unsafe static GuiClr.DeviceTree.ServerObjectIdVect_t* oyu(GuiClr.DeviceTree.ServerObjectIdVect_t* e) {
        tiz((std.agf*)e);
        return e;
    }

    internal unsafe static void oyv(GuiClr.DeviceTree.ServerObjectIdVect_t* e) {
        tja((std.agf*)e);
    }

    /// <summary>
    /// Passes the search string to rwb viewed as std.NativeWideString.
    /// </summary>
    internal unsafe static void oyw(CmnSys.TextTransact.SearchString_t* e) {
        rwb((std.NativeWideString*)e);
    }

    internal unsafe static void oze(GuiClr.ImagePanel.DeviceAddressVect_t* e) {
        rwx((std.cu*)e);
    }

    internal unsafe static void ozf(std.agq* e) {
        tkw((std.agu*)e);
    }

    internal unsafe static void ozg(std.agr* e) {
        tlb((std.agv*)e);
    }

    internal unsafe static void ozh(std.ags* e) {
        tlp((std.afv*)e);
    }

    internal unsafe static void ozi(std.agt* e) {
        tlc((std.agw*)e);
    }

    /// <summary>
    /// Views the object as std.locale for tht. pba passes the same type to ths and returns the
    /// pointer.
    /// </summary>
    internal unsafe static void ozj(std.tr1.afz* e) {
        tht((std.locale*)e);
    }

    internal unsafe static void ozk(std.ahd* e) {
        tlv((std.ahi*)e);
    }

    /// <summary>
    /// ozm, ozn, ozo and ozp all reach tlb through the agv view, as ozg does. Any change to how tlb
    /// handles agv affects these five entry points.
    /// </summary>
    internal unsafe static void ozm(std.ahe* e) {
        tlb((std.agv*)e);
    }

    internal unsafe static void ozn(std.ahf* e) {
        tlb((std.agv*)e);
    }

    internal unsafe static void ozo(std.ahg* e) {
        tlb((std.agv*)e);
    }

    internal unsafe static void ozp(std.ahh* e) {
        tlb((std.agv*)e);
    }

    [DebuggerStepThrough()]
    internal static unsafe ActionHandle* ozq(ActionHandle* e) {
        IntPtr tmp = (IntPtr)GCHandle.Alloc(null);
        *(long*)e = tmp.ToInt64();

        return e;
    }

    [DebuggerStepThrough()]
    internal static unsafe void ozr(ActionHandle* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp; 
        handle.Free();

        *(long*)e = 0L;
    }

    [SpecialName()]
    internal static unsafe ActionHandle* ozq(ActionHandle* e, ActionHandle* r) {
        IntPtr tmp = new IntPtr(*(long*)r);
        IntPtr tmp2;

        GCHandle handle = (GCHandle)tmp;

        // A slot made by ozq(e) has a null target, so copying it produces another handle whose
        // target is also null.
        tmp2 = (IntPtr)GCHandle.Alloc(handle.Target);
        *(long*)e = tmp2.ToInt64();

        return e;
    }

    /// <summary>
    /// ozt, ozu, ozv and ozw all cast to std.aho and call tly.
    /// </summary>
    internal unsafe static void ozt(std.ahm* e) {
        tly((std.aho*)e);
    }

    internal unsafe static void ozu(std.ahn* e) {
        tly((std.aho*)e);
    }

    internal unsafe static void ozv(std.ahk* e) {
        tly((std.aho*)e);
    }

    internal unsafe static void ozw(std.ahl* e) {
        tly((std.aho*)e);
    }

    /// <summary>
    /// Uses the dispose-then-null steps of osj for a Windows Forms Label. The caller's field is
    /// null afterwards.
    /// </summary>
    internal static void ozy(ref System.Windows.Forms.Label pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void ozz(ref GuiClr.Base.Controls.Button pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void paa(ref GuiClr.ImagePanel.ImagePanelToolbar pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    /// <summary>
    /// Disposes the Panel in the caller's variable and clears the reference. Passing null only
    /// writes null back.
    /// </summary>
    internal static void pab(ref System.Windows.Forms.Panel pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pac(ref GuiClr.Timeline.TimeRangePicker pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pad(ref System.Windows.Forms.GroupBox pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pae(ref System.Windows.Forms.TextBox pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void paf(ref GuiClr.Base.Controls.PercentTrackBar pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    /// <summary>
    /// A SearchStringControl is released the same way. The caller's field must be a writable
    /// variable, since it is passed by ref.
    /// </summary>
    internal static void pag(ref GuiClr.Panels.SearchStringControl pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pah(ref GuiClr.Base.Controls.SpinnerLabel pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pai(ref GuiClr.Base.Controls.Label pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void paj(ref GuiClr.TextTransact.TransactionView pointee) {
        var ptr = pointee;
        if ((ptr != null)) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    /// <summary>
    /// Disposes the DeviceTree only when the reference is non-null, then nulls it, so repeated
    /// calls are harmless.
    /// </summary>
    internal static void pak(ref GuiClr.DeviceTree.DeviceTree pointee) {
        var ptr = pointee;
        if ((ptr != null)) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pal(ref GuiClr.ControlTemplates.CheckBoxGroup pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    internal static void pam(ref GuiClr.Base.Controls.TrackBar pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    /// <summary>
    /// A NumericUpDown is released with the same steps as the other controls.
    /// </summary>
    internal static void pan(ref System.Windows.Forms.NumericUpDown pointee) {
        var ptr = pointee;
        if (ptr != null) {
            ((IDisposable)ptr).Dispose();
        }

        pointee = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pao(boost.afl* pointee) {
        return (!tmi(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pap(NativeHandles.SearchViewRef pointee) {
        return (pointee.Get() != null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool par(boost.aga* pointee) {
        return (!tml(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pas(boost.agb* pointee) {
        return (!tmm(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pat(boost.agc* pointee) {
        return (!tmn(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pau(boost.agj* pointee) {
        return (!tmj(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pav(boost.TextSourceInfo* pointee) {
        return (!tmo(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool paw(boost.agd* pointee) {
        return (!tmp(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pax(boost.age* pointee) {
        return (!tmq(pointee));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pay(ref System.Windows.Forms.ColumnHeader pointee) {
        return (pointee != null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool paz(ref GuiClr.ViewWindow.ViewWindow pointee) {
        return (pointee != null);
    }

    /// <summary>
    /// Runs ths on the std.locale view and returns e, so the call can be used as an expression.
    /// </summary>
    internal unsafe static std.tr1.afz* pba(std.tr1.afz* e) {
        ths((std.locale*)e);
        return e;
    }

    /// <summary>
    /// pbc, pbd, pbe and pbf all cast to std.aht and call tms.
    /// </summary>
    internal unsafe static void pbc(std.ahq* e) {
        tms((std.aht*)e);
    }

    internal unsafe static void pbd(std.ahr* e) {
        tms((std.aht*)e);
    }

    internal unsafe static void pbe(std.ahj* e) {
        tms((std.aht*)e);
    }

    internal unsafe static void pbf(std.ahs* e) {
        tms((std.aht*)e);
    }

    /// <summary>
    /// Has the same cleanup-then-optional-delete shape as osp. pbi runs first, and bit 0 of m
    /// decides whether the node's own storage is freed.
    /// </summary>
    internal unsafe static void* pbh(std.ahj._Node* e, uint m) {
        pbi(e);

        if ((m & 1) != 0) {
            delete((void*)e);
        }

        return (void*)e;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pbk(ActionGroup* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    /// <summary>
    /// tmx cleans up the object; only an odd m also deletes it. The returned pointer equals e in
    /// both cases.
    /// </summary>
    internal unsafe static void* pbp(std.tr1.ahu* e, uint m) {
        tmx(e);

        if ((m & 1) != 0) {
            delete((void*)e);
        }

        return (void*)e;
    }

    internal unsafe static void pbs(std.ahy* e) {
        tmy((std.ahz*)e);
    }

    internal unsafe static void pcx(boost.im* e) {
        too((boost.Chunk22*)e);
    }

    internal unsafe static void pcy(boost.abe* e) {
        toq((boost.Chunk15*)e);
    }

    [DebuggerStepThrough()]
    internal static unsafe void pdb(aiw* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pdg(aix* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pdj(aiy* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    /// <summary>
    /// pdw through pea each forward a NativeHandles block to its own routine under a different
    /// pointer type.
    /// </summary>
    internal unsafe static void pdw(NativeHandles.Block55* e) {
        pda((NativeHandles.Block03*)e);
    }

    internal unsafe static void pdx(NativeHandles.Block28* e) {
        pdd((NativeHandles.ajc*)e);
    }

    internal unsafe static void pdy(NativeHandles.Block46* e) {
        pdf((NativeHandles.Block02*)e);
    }

    internal unsafe static void pdz(NativeHandles.Block30* e) {
        pdi((NativeHandles.Block01*)e);
    }

    internal unsafe static void pea(NativeHandles.Block29* e) {
        pdl((NativeHandles.aji*)e);
    }

    /// <summary>
    /// peq through peu share sao through the sp_counted_base view.
    /// </summary>
    internal unsafe static void peq(boost.detail.ajj* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void per(boost.detail.ajk* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void pes(boost.detail.ajl* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void pet(boost.detail.ajm* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void peu(boost.detail.ajn* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    internal unsafe static void pfo(boost.abf* e) {
        tqf((boost.Chunk26*)e);
    }

    [DebuggerStepThrough()]
    internal static unsafe void pfr(GcHandleSlotCopy* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pfs(GcHandleSlot2* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    internal unsafe static void pfv(NativeHandles.Block47* e) {
        pfq((NativeHandles.Block05*)e);
    }

    internal unsafe static void pfz(boost.detail.akd* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    /// <summary>
    /// Follows the same pattern as oxq: two fields from sae and one from saf, each from a separate
    /// call.
    /// </summary>
    internal unsafe static void pgs() {
        gya = sae();
    }

    internal unsafe static void pgt() {
        hab = sae();
    }

    internal unsafe static void pgu() {
        gyz = saf();
    }

    internal static void pgw() {
        gys = GuiClr.Layout.ScaleX(3);
    }

    internal static void pgx() {
        gxx = GuiClr.Layout.ScaleX(6);
    }

    /// <summary>
    /// gyt and gzj are both ScaleY(20), and gzd and gzx are both ScaleX(100), each filled by its
    /// own method.
    /// </summary>
    internal static void pgy() {
        gyt = GuiClr.Layout.ScaleY(20);
    }

    internal static void pgz() {
        gyx = GuiClr.Layout.ScaleY(10);
    }

    internal static void pha() {
        gzj = GuiClr.Layout.ScaleY(20);
    }

    internal static void phb() {
        gzd = GuiClr.Layout.ScaleX(100);
    }

    internal static void phc() {
        gzx = GuiClr.Layout.ScaleX(100);
    }

    internal static void phd() {
        gyl = GuiClr.Layout.ScaleY(28);
    }

    internal static void phe() {
        gzi = GuiClr.Layout.ScaleX(150);
    }

    internal static void phf() {
        gyd = GuiClr.Layout.ScaleY(23);
    }

    internal static void phg() {
        gzb = GuiClr.Layout.ScaleX(15);
    }

    internal static void phh() {
        haq = GuiClr.Layout.ScaleY(26);
    }

    internal static void phi() {
        gyk = GuiClr.Layout.ScaleX(17);
    }

    internal static void phj() {
        hac = GuiClr.Layout.ScaleY(32);
    }

    internal static void phk() {
        gze = GuiClr.Layout.ScaleX(22);
    }

    /// <summary>
    /// Passes the MediaQuery_t to tqt viewed as boost.akj.
    /// </summary>
    internal unsafe static void pho(CmnClient.MediaClient.MediaQuery_t* e) {
        tqt((boost.akj*)e);
    }

    internal unsafe static void phr(std.akm* e) {
        trk((std.ako*)e);
    }

    internal unsafe static void pht(std.akn* e) {
        trm((std.akp*)e);
    }

    internal unsafe static void pin(std.akz* e) {
        tud((std.ala*)e);
    }

    /// <summary>
    /// Runs tsf on the _Iterator_base_secure view and returns e unchanged.
    /// </summary>
    internal unsafe static std.dc* pip(std.dc* e) {
        tsf((std._Iterator_base_secure*)e);
        return e;
    }

    internal unsafe static void piw(NativeHandles.Formatter* e) {
        pim((boost.Chunk02*)e);
    }

    /// <summary>
    /// pix runs on the buffer block, and bit 0 of m decides whether the block itself is deleted.
    /// </summary>
    internal unsafe static void* pjg(boost.io.detail.BufferBlock* e, uint m) {
        pix(e);

        if ((m & 1) != 0) {
            delete((void*)e);
        }

        return (void*)e;
    }

    internal unsafe static void pjs(boost.detail.alm* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    [DebuggerStepThrough()]
    internal static unsafe void pkx(amd* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pky(amc* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    internal unsafe static void pla(boost.amg* e) {
        twq((boost.Chunk27*)e);
    }

    internal unsafe static void plc(NativeHandles.Block48* e) {
        pkw((NativeHandles.Block06*)e);
    }

    internal unsafe static void plg(std.amk* e) {
        twx((std.amm*)e);
    }

    internal unsafe static void pli(boost.detail.amn* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    /// <summary>
    /// Another sae, sae, saf trio, this time filling hod, hqb and hoy.
    /// </summary>
    internal unsafe static void pmd() {
        hod = sae();
    }

    internal unsafe static void pme() {
        hqb = sae();
    }

    internal unsafe static void pmf() {
        hoy = saf();
    }

    internal static void pmh() {
        hqe = GuiClr.Layout.ScaleX(250);
    }

    internal static void pmi() {
        hqc = GuiClr.Layout.ScaleX(5);
    }

    internal static void pmj() {
        hob = GuiClr.Layout.ScaleY(15);
    }

    internal static void pmk() {
        how = GuiClr.Layout.ScaleY(25);
    }

    internal static void pml() {
        hon = GuiClr.Layout.ScaleX(7);
    }

    internal static void pmm() {
        hov = GuiClr.Layout.ScaleX(3);
    }

    internal static void pmn() {
        hoo = GuiClr.Layout.ScaleY(16);
    }

    internal static void pmo() {
        // Derives hoa from hoo, so pmn must run first. If ScaleY(16) returned 20, hoa becomes 40.
        // Run before pmn, it doubles whatever hoo already held; a field never assigned gives 0.
        hoa = hoo * 2;
    }

    internal static void pmp() {
        hpn = GuiClr.Layout.ScaleX(2);
    }

    internal static void pmq() {
        hpz = GuiClr.Layout.ScaleY(42);
    }

    internal unsafe static void pmr(GuiClr.App.LinkVect_t* e) {
        txp((std.amr*)e);
    }

    internal unsafe static void pmu(std.amv* e) {
        tyc((std.amw*)e);
    }

    /// <summary>
    /// tye runs on the Link_t, then the object is deleted only when bit 0 of m is set.
    /// </summary>
    internal unsafe static void* pmy(CmnSys.Link_t* e, uint m) {
        tye(e);

        if ((m & 1) != 0) {
            delete((void*)e);
        }

        return (void*)e;
    }

    internal unsafe static void pna(boost.detail.acv* e) {
        sao((boost.detail.sp_counted_base*)e);
    }

    /// <summary>
    /// Another sae, sae, saf trio, for hrw, htz and htc.
    /// </summary>
    internal unsafe static void por() {
        hrw = sae();
    }

    internal unsafe static void pos() {
        htz = sae();
    }

    internal unsafe static void pot() {
        htc = saf();
    }

    internal unsafe static void poy(std.ane* e) {
        tzj((std.anf*)e);
    }

    internal static void prz() {
        iam = GuiClr.Layout.ScaleX(170);
    }

    internal unsafe static void ptt() {
        ibu = sae();
    }

    internal unsafe static void ptu() {
        iej = sae();
    }

    internal unsafe static void ptv() {
        idg = saf();
    }

    internal static void ptx() {
        icj = GuiClr.Layout.ScaleX(150);
    }

    internal static void pty() {
        iel = GuiClr.Layout.ScaleY(34);
    }

    internal static void ptz() {
        ibr = GuiClr.Layout.ScaleX(275);
    }

    internal static void pua() {
        ief = GuiClr.Layout.ScaleY(100);
    }

    internal static void pub() {
        ict = GuiClr.Layout.ScaleX(275);
    }

    internal static void puc() {
        iec = GuiClr.Layout.ScaleY(135);
    }

    internal static void pud() {
        icp = GuiClr.Layout.ScaleX(15);
    }

    internal static void pue() {
        iea = GuiClr.Layout.ScaleY(30);
    }

    internal static void puf() {
        iby = GuiClr.Layout.ScaleY(20);
    }

    internal unsafe static void pug(std.anl* e) {
        uai((std.anp*)e);
    }

    /// <summary>
    /// puh, pui and puj all cast to std.cy and call rxg.
    /// </summary>
    internal unsafe static void puh(std.anm* e) {
        rxg((std.cy*)e);
    }

    internal unsafe static void pui(std.ann* e) {
        rxg((std.cy*)e);
    }

    internal unsafe static void puj(std.ano* e) {
        rxg((std.cy*)e);
    }

    internal static void pvu() {
        ihl = GuiClr.Layout.ScaleX(50);
    }

    internal static void pvv() {
        igr = GuiClr.Layout.ScaleX(200);
    }

    internal static void pvw() {
        iho = GuiClr.Layout.ScaleX(150);
    }

    internal unsafe static void pyv() {
        ilx = sae();
    }

    internal unsafe static void pyw() {
        iod = sae();
    }

    internal unsafe static void pyx() {
        ini = saf();
    }

    internal static void pyz() {
        imw = GuiClr.Layout.ScaleX(925);
    }

    internal static void pza() {
        imt = GuiClr.Layout.ScaleY(650);
    }

    internal static void pzb() {
        // Copies s_formBuffer as it is at call time. A later change to s_formBuffer does not reach
        // iom until pzb runs again.
        iom = GuiClr.Layout.s_formBuffer;
    }

    internal static void pzc() {
        // Takes twice s_formBufferLarge with no further scaling here. For example, 12 gives 24.
        imd = GuiClr.Layout.s_formBufferLarge * 2;
    }

    internal unsafe static void pzf(std.anv* e) {
        uaq((std.anu*)e);
    }

    [SpecialName()]
    internal static unsafe anx* pzi(anx* e, anx* r) {
        IntPtr tmp = new IntPtr(*(long*)r);
        IntPtr tmp2;

        GCHandle handle = (GCHandle)tmp;

        tmp2 = (IntPtr)GCHandle.Alloc(handle.Target);
        *(long*)e = tmp2.ToInt64();

        return e;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pzj(anx* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }

    /// <summary>
    /// Returns the AlarmListItem that the slot's handle points to without freeing the handle, so
    /// the slot still needs pzj. A null target returns null, a target of another type makes the
    /// cast throw InvalidCastException, and a zeroed slot makes the conversion to GCHandle throw
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe GuiClr.Alarms.AlarmListItem pzk(anx* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        return (GuiClr.Alarms.AlarmListItem)handle.Target;
    }

    [SpecialName()]
    internal static unsafe anw* pzl(anw* e, anw* r) {
        IntPtr tmp = new IntPtr(*(long*)r);
        IntPtr tmp2;

        GCHandle handle = (GCHandle)tmp;

        tmp2 = (IntPtr)GCHandle.Alloc(handle.Target);
        *(long*)e = tmp2.ToInt64();

        return e;
    }

    [DebuggerStepThrough()]
    internal static unsafe void pzm(anw* e) {
        IntPtr tmp = new IntPtr(*(long*)e);

        GCHandle handle = (GCHandle)tmp;
        handle.Free();

        *(long*)e = 0L;
    }
}
