/*
 * Static helpers on the partial Module1 class fall into four groups: timeline tick-scope tables,
 * native release and destroy routines, GCHandle slot management, and setters that fill static
 * fields. The two AdvanceTickScope methods use the same switch to step a scope to a finer one,
 * then pass it with the caller's time pointer to different callees; GetTickIntervalForScope and
 * IsTickScopeMajor are pure lookups on the scope exactly as given. Release methods reinterpret a
 * typed pointer and forward it to a per-type helper, and Destroy methods run a cleanup helper,
 * then free the storage only when bit 0 of their flag is set. GCHandle slots keep a handle as a
 * raw 64-bit value, which the Free methods turn back into a handle, free, and overwrite with zero.
 * Set and Init methods each write one static field, from Layout scaling, a system metric, a Layout
 * field, or the results of sae and saf.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System;

internal partial class Module1
{
  /// <summary>
  /// Maps the given scope to a finer one and passes that scope, with the same time pointer, to
  /// AdvanceTickTime. The switch is identical to the one in AdvanceTickScopeAndRelay, so a change
  /// to one table needs the same change in the other to keep them in step.
  /// </summary>
  internal unsafe static void AdvanceTickScopeAndSync(GuiClr.Timeline.TimelineTickScope_t scope, Eagle.DateTime *time)
  {
    GuiClr.Timeline.TimelineTickScope_t tickScope;
    switch (scope)
    {
      case GuiClr.Timeline.TimelineTickScope_t.Year:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Month;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Month:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Day;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Day:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Hour;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour:
      {
        // Hour steps to Hour6 rather than to Hour12. No branch produces Year, Hour12 or Seconds,
        // so AdvanceTickTime never receives those three scopes from this method.
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Hour6;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour6:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute30;
        break;
      }
      // Hour12 starts its own chain, Hour12 → Minute20 → Minute10 → Minute5. It joins the Hour6
      // chain, Hour6 → Minute30 → Minute15 → Minute6 → Minute5, at Minute5.
      case GuiClr.Timeline.TimelineTickScope_t.Hour12:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute20;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute30:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute15;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute20:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute10;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute15:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute6;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute10:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute5;
        break;
      }
      // Minute6 and Minute10 both map to Minute5, which is where the two minute chains meet.
      case GuiClr.Timeline.TimelineTickScope_t.Minute6:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute5:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute2;
        break;
      }
      // Minute2 goes straight to Seconds10, so Seconds is reached only when a caller passes it in;
      // both Seconds and Seconds10 then map to Seconds5.
      case GuiClr.Timeline.TimelineTickScope_t.Minute2:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Seconds10;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Seconds5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds10:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Seconds5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds5:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Ten;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Ten:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Tick;
        break;
      }
      // Tick maps to itself, which makes it the floor. Repeated stepping from any listed scope
      // ends here, for example Seconds10 → Seconds5 → Ten → Tick → Tick.
      case GuiClr.Timeline.TimelineTickScope_t.Tick:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Tick;
        break;
      }
      // A value outside the listed scopes is forwarded unchanged rather than rejected.
      default:
      {
        tickScope = scope;
        break;
      }
    }
    // The method itself neither reads nor writes *time; it only hands the pointer on together with
    // the finer scope.
    AdvanceTickTime(tickScope, time);
  }

  /// <summary>
  /// Uses the same step table as AdvanceTickScopeAndSync, so each input produces the same finer
  /// scope; only the receiving call differs.
  /// </summary>
  internal unsafe static void AdvanceTickScopeAndRelay(GuiClr.Timeline.TimelineTickScope_t scope, Eagle.DateTime *time)
  {
    GuiClr.Timeline.TimelineTickScope_t tickScope;
    switch (scope)
    {
      case GuiClr.Timeline.TimelineTickScope_t.Year:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Month;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Month:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Day;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Day:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Hour;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Hour6;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour6:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute30;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour12:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute20;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute30:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute15;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute20:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute10;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute15:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute6;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute10:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute6:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute5:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Minute2;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute2:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Seconds10;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Seconds5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds10:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Seconds5;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds5:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Ten;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Ten:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Tick;
        break;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Tick:
      {
        tickScope = GuiClr.Timeline.TimelineTickScope_t.Tick;
        break;
      }
      default:
      {
        tickScope = scope;
        break;
      }
    }
    njg(tickScope, time);
  }

  /// <summary>
  /// Returns a fixed number for the scope exactly as passed, not for the finer scope the stepping
  /// methods produce. Year, Month, Day, Hour12, Minute30, Minute20 and Minute15 give 50; Hour gives
  /// 30; Hour6 gives 25; Minute10, Minute6, Minute5 and Minute2 give 65; Seconds, Seconds10,
  /// Seconds5, Ten and Tick give 85; any unlisted value gives 100.
  /// </summary>
  internal static uint GetTickIntervalForScope(GuiClr.Timeline.TimelineTickScope_t scope)
  {
    switch (scope)
    {
      // Year has its own branch but returns the same 50 as Month and Day, so folding it into their
      // case label would not change any result.
      case GuiClr.Timeline.TimelineTickScope_t.Year:
      {
        return 50;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Month:
      case GuiClr.Timeline.TimelineTickScope_t.Day:
      {
        return 50;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour:
      {
        return 30;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour6:
      {
        return 25;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Hour12:
      case GuiClr.Timeline.TimelineTickScope_t.Minute30:
      case GuiClr.Timeline.TimelineTickScope_t.Minute20:
      case GuiClr.Timeline.TimelineTickScope_t.Minute15:
      {
        return 50;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute10:
      case GuiClr.Timeline.TimelineTickScope_t.Minute6:
      case GuiClr.Timeline.TimelineTickScope_t.Minute5:
      case GuiClr.Timeline.TimelineTickScope_t.Minute2:
      {
        return 65;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Seconds:
      case GuiClr.Timeline.TimelineTickScope_t.Seconds10:
      case GuiClr.Timeline.TimelineTickScope_t.Seconds5:
      case GuiClr.Timeline.TimelineTickScope_t.Ten:
      case GuiClr.Timeline.TimelineTickScope_t.Tick:
      {
        return 85;
      }
      default:
      {
        return 100;
      }
    }
  }

  /// <summary>
  /// Returns true only for Year, Day and Hour6, and false for every other scope, including unlisted
  /// values that reach default. Along the coarse chain this alternates: Year true, Month false, Day
  /// true, Hour false, Hour6 true, Hour12 false. The bool is marshaled as one byte for native
  /// callers.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsTickScopeMajor(GuiClr.Timeline.TimelineTickScope_t scope)
  {
    switch (scope)
    {
      case GuiClr.Timeline.TimelineTickScope_t.Year:
      case GuiClr.Timeline.TimelineTickScope_t.Day:
      case GuiClr.Timeline.TimelineTickScope_t.Hour6:
      {
        return true;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Month:
      case GuiClr.Timeline.TimelineTickScope_t.Hour:
      case GuiClr.Timeline.TimelineTickScope_t.Hour12:
      {
        return false;
      }
      case GuiClr.Timeline.TimelineTickScope_t.Minute30:
      case GuiClr.Timeline.TimelineTickScope_t.Minute20:
      case GuiClr.Timeline.TimelineTickScope_t.Minute15:
      case GuiClr.Timeline.TimelineTickScope_t.Minute10:
      case GuiClr.Timeline.TimelineTickScope_t.Minute6:
      case GuiClr.Timeline.TimelineTickScope_t.Minute5:
      case GuiClr.Timeline.TimelineTickScope_t.Minute2:
      case GuiClr.Timeline.TimelineTickScope_t.Seconds:
      case GuiClr.Timeline.TimelineTickScope_t.Seconds10:
      case GuiClr.Timeline.TimelineTickScope_t.Seconds5:
      case GuiClr.Timeline.TimelineTickScope_t.Ten:
      case GuiClr.Timeline.TimelineTickScope_t.Tick:
      {
        return false;
      }
      default:
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Each of the four pointer releases below views the typed pointer as a differently named chunk
  /// type and forwards it to its own helper. Nothing is checked here, so a null pointer is handled,
  /// or not, by that helper.
  /// </summary>
  internal unsafe static void ReleaseIhPointer(boost.ih *instance)
  {
    skt((boost.Chunk17 *)instance);
  }

  internal unsafe static void ReleaseIiPointer(boost.ii *instance)
  {
    sku((boost.Chunk18 *)instance);
  }

  internal unsafe static void ReleaseIjPointer(boost.ij *instance)
  {
    skv((boost.Chunk08 *)instance);
  }

  internal unsafe static void ReleaseIkPointer(boost.ik *instance)
  {
    skw((boost.ja *)instance);
  }

  /// <summary>
  /// The slot's first eight bytes hold a GCHandle in its IntPtr form. The method rebuilds the
  /// handle, frees it so the target is no longer held by it, and writes zero back to the slot. The
  /// slot must hold a live handle: turning zero into a GCHandle throws InvalidOperationException,
  /// so a second call on the same slot fails.
  /// </summary>
  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleQb(GcHandleSlotB *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  /// <summary>
  /// Performs the same free-and-zero sequence as FreeGcHandleQb on another slot type, with the same
  /// live-handle precondition.
  /// </summary>
  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleQa(GcHandleSlotA *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleQc(GcHandleSlotC *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleQd(GcHandleSlotD *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleQe(GcHandleSlotE *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  /// <summary>
  /// Each ReleaseOwl method reinterprets its block pointer as another block type and forwards it to
  /// a helper specific to that pair, so the five calls do not share one path.
  /// </summary>
  internal unsafe static void ReleaseOwlQf(NativeHandles.Block49 *instance)
  {
    nkr((NativeHandles.Block08 *)instance);
  }

  internal unsafe static void ReleaseOwlQh(NativeHandles.Block50 *instance)
  {
    nkv((NativeHandles.Block10 *)instance);
  }

  internal unsafe static void ReleaseOwlQj(NativeHandles.Block31 *instance)
  {
    nky((NativeHandles.Block07 *)instance);
  }

  internal unsafe static void ReleaseOwlQl(NativeHandles.Block12 *instance)
  {
    nlb((NativeHandles.Block09 *)instance);
  }

  internal unsafe static void ReleaseOwlQn(NativeHandles.Block57 *instance)
  {
    nle((NativeHandles.Block11 *)instance);
  }

  /// <summary>
  /// Runs sah on the instance, then frees its memory only when bit 0 of scalarDelete is set. For
  /// example, 1 or 3 frees the storage, while 0 or 2 leaves it to the caller. The same pointer is
  /// returned in both cases, so after a set bit 0 it must not be dereferenced.
  /// </summary>
  internal unsafe static void *DestroyUuid(Eagle.Uuid *instance, uint scalarDelete)
  {
    sah(instance);
    if ((scalarDelete & 1u) != 0)
    {
      delete(instance);
    }
    return instance;
  }

  /// <summary>
  /// Every ReleaseCounted method in this class casts its argument to boost.detail.sp_counted_base
  /// and calls the same sao. Their behavior is therefore identical whatever the concrete type.
  /// </summary>
  internal unsafe static void ReleaseCountedQp(boost.detail.qp *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedQq(boost.detail.qq *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedQr(boost.detail.qr *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedQs(boost.detail.qs *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedQt(boost.detail.qt *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  /// <summary>
  /// Stores ScaleX(5) in ddz. The value is captured when this runs, and calling it again recomputes
  /// and overwrites it. Setters named with Y use ScaleY instead, and ddz and dea both receive
  /// ScaleX(5) but remain separate fields.
  /// </summary>
  internal static void SetDdzScaledX5()
  {
    ddz = GuiClr.Layout.ScaleX(5);
  }

  internal static void SetDdsScaledY20()
  {
    dds = GuiClr.Layout.ScaleY(20);
  }

  internal static void SetDdxScaledX6()
  {
    ddx = GuiClr.Layout.ScaleX(6);
  }

  internal static void SetDeaScaledX5()
  {
    dea = GuiClr.Layout.ScaleX(5);
  }

  internal static void SetDerScaledY40()
  {
    der = GuiClr.Layout.ScaleY(40);
  }

  internal static void SetDeiScaledX7()
  {
    dei = GuiClr.Layout.ScaleX(7);
  }

  internal static void SetDdiScaledX20()
  {
    ddi = GuiClr.Layout.ScaleX(20);
  }

  internal static void SetDdvScaledX34()
  {
    ddv = GuiClr.Layout.ScaleX(34);
  }

  internal static void SetDdlScaledX30()
  {
    ddl = GuiClr.Layout.ScaleX(30);
  }

  internal static void SetDelScaledX3()
  {
    del = GuiClr.Layout.ScaleX(3);
  }

  internal static void SetDdpScaledX5()
  {
    ddp = GuiClr.Layout.ScaleX(5);
  }

  internal static void SetDegScaledX9()
  {
    deg = GuiClr.Layout.ScaleX(9);
  }

  internal static void SetDdnScaledY13()
  {
    ddn = GuiClr.Layout.ScaleY(13);
  }

  internal static void SetDeeScaledX200()
  {
    dee = GuiClr.Layout.ScaleX(200);
  }

  internal static void SetDffScaledY100()
  {
    dff = GuiClr.Layout.ScaleY(100);
  }

  internal static void SetDenScaledY4()
  {
    den = GuiClr.Layout.ScaleY(4);
  }

  /// <summary>
  /// Reads the tool-window caption height from WinForms SystemInformation directly, so unlike its
  /// neighbors this value does not pass through Layout scaling.
  /// </summary>
  internal static void SetDdtToCaptionHeight()
  {
    ddt = SystemInformation.ToolWindowCaptionHeight;
  }

  /// <summary>
  /// Views the input configuration as std.gu and hands it to smr. No field of InputConfig_t is
  /// touched here.
  /// </summary>
  internal unsafe static void ReleaseInputConfig(CmnClient.Input.InputConfig_t *instance)
  {
    smr((std.gu *)instance);
  }

  internal unsafe static void ReleaseStdGv(std.gv *instance)
  {
    smw((std.hj *)instance);
  }

  internal unsafe static void ReleaseStdSe(std.se *instance)
  {
    smy((std.si *)instance);
  }

  internal unsafe static void ReleaseBoostSo(boost.so *instance)
  {
    sna((boost.Chunk25 *)instance);
  }

  internal unsafe static void ReleaseBoostIw(boost.iw *instance)
  {
    snb((boost.Chunk11 *)instance);
  }

  internal unsafe static void ReleaseBoostSp(boost.sp *instance)
  {
    snc((boost.Chunk28 *)instance);
  }

  internal unsafe static void ReleaseBoostSq(boost.sq *instance)
  {
    snd((boost.Chunk24 *)instance);
  }

  /// <summary>
  /// This second group of GCHandle slots uses the same free-and-zero sequence and the same
  /// requirement that the slot hold a live handle.
  /// </summary>
  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleSk(GcHandleSlotB2 *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleSj(GcHandleSlotA2 *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleSl(GcHandleSlotC2 *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleSm(GcHandleSlotD2 *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleSn(GcHandleSlotE2 *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  /// <summary>
  /// Another group of block releases, each with its own cast target and helper.
  /// </summary>
  internal unsafe static void ReleaseOwlSu(NativeHandles.Block44 *instance)
  {
    npe((NativeHandles.sv *)instance);
  }

  internal unsafe static void ReleaseOwlSw(NativeHandles.Block21 *instance)
  {
    npi((NativeHandles.sx *)instance);
  }

  internal unsafe static void ReleaseOwlSy(NativeHandles.Block43 *instance)
  {
    npl((NativeHandles.sz *)instance);
  }

  internal unsafe static void ReleaseOwlTa(NativeHandles.Block42 *instance)
  {
    npo((NativeHandles.tb *)instance);
  }

  internal unsafe static void ReleaseOwlTc(NativeHandles.Block53 *instance)
  {
    npr((NativeHandles.td *)instance);
  }

  internal unsafe static void ReleaseCountedTh(boost.detail.th *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedTi(boost.detail.ti *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedTj(boost.detail.tj *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedTk(boost.detail.tk *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedTl(boost.detail.tl *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  /// <summary>
  /// Forwards to spn after viewing the pointer as std.uy.
  /// </summary>
  internal unsafe static void ReleaseStdVc(std.vc *instance)
  {
    spn((std.uy *)instance);
  }

  /// <summary>
  /// This is the slot type that CopyGcHandleTarget and CopyMapObjectDeviceHandle write to, so
  /// handles those methods create or retarget are freed here.
  /// </summary>
  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleVh(ViewHandle *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  /// <summary>
  /// Helpers are shared across types: Vn, Vr, Vt and Vy all reach sra through std.wa, while Vp, Vs,
  /// Vu and Vz reach srb through std.wb.
  /// </summary>
  internal unsafe static void ReleaseStdVn(std.vn *instance)
  {
    sra((std.wa *)instance);
  }

  internal unsafe static void ReleaseStdVp(std.vp *instance)
  {
    srb((std.wb *)instance);
  }

  internal unsafe static void ReleaseStdVq(std.vq *instance)
  {
    sre((std.wc *)instance);
  }

  internal unsafe static void ReleaseStdVr(std.vr *instance)
  {
    sra((std.wa *)instance);
  }

  internal unsafe static void ReleaseStdVs(std.vs *instance)
  {
    srb((std.wb *)instance);
  }

  internal unsafe static void ReleaseStdVt(std.vt *instance)
  {
    sra((std.wa *)instance);
  }

  internal unsafe static void ReleaseStdVu(std.vu *instance)
  {
    srb((std.wb *)instance);
  }

  internal unsafe static void ReleaseStdVy(std.vy *instance)
  {
    sra((std.wa *)instance);
  }

  internal unsafe static void ReleaseStdVz(std.vz *instance)
  {
    srb((std.wb *)instance);
  }

  internal unsafe static void ReleaseStdWe(std.we *instance)
  {
    srf((std.wg *)instance);
  }

  internal unsafe static void ReleaseStdWf(std.wf *instance)
  {
    srg((std.wh *)instance);
  }

  /// <summary>
  /// Delegates to srh with both pointers viewed as std.md and returns destination, so the result
  /// can be chained like an assignment expression.
  /// </summary>
  [SpecialName]
  internal unsafe static std.ks *CopyStdKs(std.ks *destination, std.ks *source)
  {
    srh((std.md *)destination, (std.md *)source);
    return destination;
  }

  /// <summary>
  /// Allocates a fresh GCHandle to the target of the source handle and writes it into destination,
  /// leaving the source handle untouched. Afterwards the two slots own separate handles to one
  /// object, and each must be freed on its own. Whatever destination held before is overwritten
  /// without being freed.
  /// </summary>
  [SpecialName]
  internal unsafe static ViewHandle *CopyGcHandleTarget(ViewHandle *destination, ViewHandle *source)
  {
    IntPtr intPtr = new IntPtr(*(long *)source);
    GCHandle gCHandle = (GCHandle)intPtr;
    // GCHandle.Alloc without a type argument creates a Normal handle, which keeps the target
    // reachable until it is freed; a null target is accepted.
    IntPtr nativeValue = (IntPtr)GCHandle.Alloc(gCHandle.Target);
    *(long *)destination = (long)nativeValue.ToPointer();
    return destination;
  }

  /// <summary>
  /// Returns the negation of srl on the same pointer, so the result is true exactly when srl
  /// reports false. The other IsBoost methods follow the same pattern with their own helpers.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsBoostUnNotEmpty(boost.AlarmConfig *pointee)
  {
    return !srl(pointee);
  }

  /// <summary>
  /// Same cleanup-then-optional-delete pattern as DestroyUuid, using ntz as the cleanup step for
  /// the node.
  /// </summary>
  internal unsafe static void *DestroyStdVuNode(std.vu._Node *instance, uint scalarDelete)
  {
    ntz(instance);
    if ((scalarDelete & 1u) != 0)
    {
      delete(instance);
    }
    return instance;
  }

  /// <summary>
  /// Unlike CopyGcHandleTarget, this reuses the handle already in destination and only retargets
  /// it. Destination must therefore already hold an allocated handle, and no new handle is created.
  /// The cast throws InvalidCastException when the source target is some other type, while a null
  /// target passes and clears destination's target.
  /// </summary>
  internal unsafe static ViewHandle *CopyMapObjectDeviceHandle(ViewHandle *destination, ViewHandle *source)
  {
    IntPtr intPtr;
    IntPtr intPtr2 = new IntPtr(*(long *)source);
    GCHandle gCHandle = (GCHandle)intPtr2;
    GuiClr.Maps.MapObjectDevice target = (GuiClr.Maps.MapObjectDevice)gCHandle.Target;
    intPtr = new IntPtr(*(long *)destination);
    GCHandle gCHandle2 = (GCHandle)intPtr;
    gCHandle2.Target = target;
    return destination;
  }

  /// <summary>
  /// Frees and zeroes the handle as FreeGcHandleVh does, then applies the bit-0 rule of the other
  /// Destroy methods to the slot's own storage. The zeroing happens before any delete.
  /// </summary>
  internal unsafe static void *DestroyGcHandle(ViewHandle *instance, uint scalarDelete)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
    if ((scalarDelete & 1u) != 0)
    {
      delete(instance);
    }
    return instance;
  }

  internal unsafe static void ReleaseStdWw(std.ww *instance)
  {
    ssq((std.wx *)instance);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsBoostUoNotEmpty(boost.uo *pointee)
  {
    return !sta(pointee);
  }

  internal unsafe static void ReleaseCountedWz(boost.detail.wz *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedXa(boost.detail.xa *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedXb(boost.detail.xb *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedXc(boost.detail.xc *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  /// <summary>
  /// The Init methods come in runs of three, two taking the result of sae and the third the result
  /// of saf; here dvm and dxo get sae and dwx gets saf.
  /// </summary>
  internal unsafe static void InitDvm()
  {
    dvm = sae();
  }

  internal unsafe static void InitDxo()
  {
    dxo = sae();
  }

  internal unsafe static void InitDwx()
  {
    dwx = saf();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsBoostKgNotEmpty(boost.RootInfo *pointee)
  {
    return !sux(pointee);
  }

  internal unsafe static void InitEbw()
  {
    ebw = sae();
  }

  internal unsafe static void InitEds()
  {
    eds = sae();
  }

  internal unsafe static void InitEda()
  {
    eda = saf();
  }

  internal unsafe static void ReleaseStdXq(std.xq *instance)
  {
    swj((std.xr *)instance);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsBoostUsNotEmpty(boost.us *pointee)
  {
    return !swr(pointee);
  }

  /// <summary>
  /// The setters from here follow the same one-field snapshot pattern, for example efq =
  /// ScaleX(150) and efx = ScaleY(75); efs, egf and later fng each get their own copy of
  /// ScaleY(24).
  /// </summary>
  internal static void SetEfqScaledX150()
  {
    efq = GuiClr.Layout.ScaleX(150);
  }

  internal static void SetEfxScaledY75()
  {
    efx = GuiClr.Layout.ScaleY(75);
  }

  internal static void SetEgcScaledX85()
  {
    egc = GuiClr.Layout.ScaleX(85);
  }

  internal static void SetEfsScaledY24()
  {
    efs = GuiClr.Layout.ScaleY(24);
  }

  internal static void SetEgfScaledY24()
  {
    egf = GuiClr.Layout.ScaleY(24);
  }

  internal static void SetEfvScaledX200()
  {
    efv = GuiClr.Layout.ScaleX(200);
  }

  internal static void SetEgbScaledY170()
  {
    egb = GuiClr.Layout.ScaleY(170);
  }

  internal unsafe static void InitEik()
  {
    eik = sae();
  }

  internal unsafe static void InitEjm()
  {
    ejm = sae();
  }

  internal unsafe static void InitEiy()
  {
    eiy = saf();
  }

  internal unsafe static void InitElg()
  {
    elg = sae();
  }

  internal unsafe static void InitEmh()
  {
    emh = sae();
  }

  internal unsafe static void InitElr()
  {
    elr = saf();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsBoostKdNotEmpty(boost.ViewTab *pointee)
  {
    return !sxj(pointee);
  }

  internal unsafe static void InitEnn()
  {
    enn = sae();
  }

  internal unsafe static void InitEol()
  {
    eol = sae();
  }

  internal unsafe static void InitEnz()
  {
    enz = saf();
  }

  internal unsafe static void ReleaseCountedYa(boost.detail.ya *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  /// <summary>
  /// Runs sxw on the map, then deletes the storage only when bit 0 of scalarDelete is set,
  /// returning the original pointer either way.
  /// </summary>
  internal unsafe static void *DestroyMap(CmnSys.Maps.Map *instance, uint scalarDelete)
  {
    sxw(instance);
    if ((scalarDelete & 1u) != 0)
    {
      delete(instance);
    }
    return instance;
  }

  internal unsafe static void ReleaseBoostIt(boost.it *instance)
  {
    syb((boost.Chunk06 *)instance);
  }

  /// <summary>
  /// These two free-and-zero methods serve the ym and NativeGcHandle slot types with the same
  /// live-handle precondition.
  /// </summary>
  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleYm(ym *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  [DebuggerStepThrough]
  internal unsafe static void FreeGcHandleYn(NativeGcHandle *instance)
  {
    IntPtr intPtr = new IntPtr(*(long *)instance);
    GCHandle gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(long *)instance = 0L;
  }

  /// <summary>
  /// Three more block releases, each cast to a paired block type and passed to its own helper.
  /// </summary>
  internal unsafe static void ReleaseOwlYo(NativeHandles.Block54 *instance)
  {
    ogl((NativeHandles.yp *)instance);
  }

  internal unsafe static void ReleaseOwlYq(NativeHandles.Block23 *instance)
  {
    ogo((NativeHandles.yr *)instance);
  }

  internal unsafe static void ReleaseOwlYs(NativeHandles.Block22 *instance)
  {
    ogr((NativeHandles.yt *)instance);
  }

  internal unsafe static void ReleaseCountedYu(boost.detail.yu *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedYv(boost.detail.yv *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedYw(boost.detail.yw *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void InitEwh()
  {
    ewh = sae();
  }

  internal unsafe static void InitEza()
  {
    eza = sae();
  }

  internal unsafe static void InitExo()
  {
    exo = saf();
  }

  internal static void SetEweScaledX80()
  {
    ewe = GuiClr.Layout.ScaleX(80);
  }

  internal static void SetEwwScaledY22()
  {
    eww = GuiClr.Layout.ScaleY(22);
  }

  internal static void SetEzcScaledY40()
  {
    ezc = GuiClr.Layout.ScaleY(40);
  }

  internal static void SetEygScaledX2()
  {
    eyg = GuiClr.Layout.ScaleX(2);
  }

  internal static void SetEyyScaledY42()
  {
    eyy = GuiClr.Layout.ScaleY(42);
  }

  internal unsafe static void ReleaseStdZj(std.zj *instance)
  {
    sha((std.og *)instance);
  }

  /// <summary>
  /// Disposes the stream held in the caller's variable, then sets that variable to null through ref
  /// so it no longer refers to a disposed stream. A null reference skips Dispose, so repeated calls
  /// only store null again.
  /// </summary>
  internal unsafe static void ReleaseStreamReference(ref Stream pointee)
  {
    // Reads the variable once into a local, so the object that is disposed is the same one that
    // was checked for null.
    Stream stream = pointee;
    stream?.Dispose();
    pointee = null;
  }

  /// <summary>
  /// Reports whether the referenced variable holds an object. The ref parameter is only read, never
  /// written, and the bool is marshaled as one byte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsClientObjectDeviceSet(ref GuiClr.App.ClientObjectDevice pointee)
  {
    return pointee != null;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsClientObjectServerSet(ref GuiClr.App.ClientObjectServer pointee)
  {
    return pointee != null;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsClientObjectMapSet(ref GuiClr.App.ClientObjectMap pointee)
  {
    return pointee != null;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsClientObjectViewSet(ref GuiClr.App.ClientObjectView pointee)
  {
    return pointee != null;
  }

  internal unsafe static void ReleaseCountedZm(boost.detail.zm *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedZn(boost.detail.zn *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedZo(boost.detail.zo *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void ReleaseCountedZp(boost.detail.zp *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  internal unsafe static void InitFbb()
  {
    fbb = sae();
  }

  internal unsafe static void InitFce()
  {
    fce = sae();
  }

  internal unsafe static void InitFbm()
  {
    fbm = saf();
  }

  /// <summary>
  /// Same one-byte null check as the ClientObject methods, here for the view panel variable.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsViewPanelSet(ref GuiClr.ViewWindow.ViewPanel pointee)
  {
    return pointee != null;
  }

  internal unsafe static void ReleaseCountedAaa(boost.detail.aaa *instance)
  {
    sao((boost.detail.sp_counted_base *)instance);
  }

  /// <summary>
  /// Runs tbw on the layout, then deletes the storage only when bit 0 of scalarDelete is set; the
  /// returned pointer is the input pointer.
  /// </summary>
  internal unsafe static void *DestroyViewLayout(CmnClient.ViewLayout *instance, uint scalarDelete)
  {
    tbw(instance);
    if ((scalarDelete & 1u) != 0)
    {
      delete(instance);
    }
    return instance;
  }

  internal unsafe static void InitFdp()
  {
    fdp = sae();
  }

  internal unsafe static void InitFen()
  {
    fen = sae();
  }

  internal unsafe static void InitFdz()
  {
    fdz = saf();
  }

  internal static void SetFdwScaledX250()
  {
    fdw = GuiClr.Layout.ScaleX(250);
  }

  internal static void SetFevScaledY350()
  {
    fev = GuiClr.Layout.ScaleY(350);
  }

  internal static void SetFekScaledY45()
  {
    fek = GuiClr.Layout.ScaleY(45);
  }

  internal unsafe static void ReleaseStdAad(std.aad *instance)
  {
    tca((std.aae *)instance);
  }

  internal unsafe static void InitFhg()
  {
    fhg = sae();
  }

  internal unsafe static void InitFir()
  {
    fir = sae();
  }

  internal unsafe static void InitFid()
  {
    fid = saf();
  }

  /// <summary>
  /// These four setters hold larger sizes, 625 and 160 wide and 430 tall, alongside a width of 45;
  /// like the others, each is a one-time snapshot from Layout.
  /// </summary>
  internal static void SetFhzScaledX625()
  {
    fhz = GuiClr.Layout.ScaleX(625);
  }

  internal static void SetFizScaledY430()
  {
    fiz = GuiClr.Layout.ScaleY(430);
  }

  internal static void SetFigScaledX160()
  {
    fig = GuiClr.Layout.ScaleX(160);
  }

  internal static void SetFhiScaledX45()
  {
    fhi = GuiClr.Layout.ScaleX(45);
  }

  internal unsafe static void ReleaseStdAak(std.aak *instance)
  {
    tcz((std.aal *)instance);
  }

  internal unsafe static void InitFkb()
  {
    fkb = sae();
  }

  internal unsafe static void InitFmj()
  {
    fmj = sae();
  }

  internal unsafe static void InitFlt()
  {
    flt = saf();
  }

  internal static void SetFlhScaledX600()
  {
    flh = GuiClr.Layout.ScaleX(600);
  }

  internal static void SetFleScaledY450()
  {
    fle = GuiClr.Layout.ScaleY(450);
  }

  /// <summary>
  /// Copies the current value of Layout.s_formBufferLarge without scaling it. Changes to that field
  /// after this call are not reflected in flp.
  /// </summary>
  internal static void SetFlpToFormBufferLarge()
  {
    flp = GuiClr.Layout.s_formBufferLarge;
  }

  internal static void SetFkdScaledX335()
  {
    fkd = GuiClr.Layout.ScaleX(335);
  }

  internal static void SetFkpScaledY195()
  {
    fkp = GuiClr.Layout.ScaleY(195);
  }

  internal static void SetFlxScaledY50()
  {
    flx = GuiClr.Layout.ScaleY(50);
  }

  internal static void SetFmkScaledX90()
  {
    fmk = GuiClr.Layout.ScaleX(90);
  }

  internal static void SetFngScaledY24()
  {
    fng = GuiClr.Layout.ScaleY(24);
  }

  internal unsafe static void ReleaseStdAaw(std.aaw *instance)
  {
    tdw((std.abc *)instance);
  }

  /// <summary>
  /// Aax, Aay and Oj all reach tdx through std.abd, while Aaw alone goes to tdw.
  /// </summary>
  internal unsafe static void ReleaseStdAax(std.aax *instance)
  {
    tdx((std.abd *)instance);
  }

  internal unsafe static void ReleaseStdAay(std.aay *instance)
  {
    tdx((std.abd *)instance);
  }

  internal unsafe static void ReleaseStdOj(std.oj *instance)
  {
    tdx((std.abd *)instance);
  }

  /// <summary>
  /// Runs svo on the device id, then deletes the storage only when bit 0 of scalarDelete is set,
  /// returning the same pointer.
  /// </summary>
  internal unsafe static void *DestroyDeviceId(Dev.DeviceId *instance, uint scalarDelete)
  {
    svo(instance);
    if ((scalarDelete & 1u) != 0)
    {
      delete(instance);
    }
    return instance;
  }

  internal unsafe static void InitFpf()
  {
    fpf = sae();
  }

  internal unsafe static void InitFst()
  {
    fst = sae();
  }

  internal unsafe static void InitFre()
  {
    fre = saf();
  }

  /// <summary>
  /// Stores ScaleY(650) in fqu using the same snapshot rule as the other Layout setters.
  /// </summary>
  internal static void SetFquScaledY650()
  {
    fqu = GuiClr.Layout.ScaleY(650);
  }
}
