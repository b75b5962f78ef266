/*
 * Static helpers that let managed code drive native objects held in unmanaged memory by pointer.
 * Most helpers reinterpret a typed pointer as a shared layout, such as Bits, a per-type Gid native
 * layout or an opaque block, pass it to one native routine, and return the target pointer so calls
 * can chain. Each Destroy* helper that has a matching Release* runs the same teardown routine, and
 * when bit 0 of flags is set it also frees the block with a fixed byte size, so that size must
 * match how the object was allocated. Initialize* helpers fill static fields from bjxa or bjxb.
 * The last few helpers manage a raw 64-bit pointer slot, check managed controls for null, and pair
 * a view-changed delegate with an async-operation wrapper.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using boost;
using CmnSys;
using Eagle;
using EagleCs;
using GuiClr;
using GuiClr.App;
using GuiClr.LprWatchlistMgmt;
using msclr.interop;
using NetClr;
using Owl;
using NativeLayouts;
using System.Windows;
using ViewChangedHandler = GuiClr.LprWatchlistMgmt.ViewChangedHandler;

partial class Module1
{
    #region ordinal_1
    /// <summary>
    /// Stores the result of bjxa in the static field lzt; calling it again simply replaces the
    /// stored value, and nothing here releases what the field held before.
    /// </summary>
    internal unsafe static void InitializeLzt() => lzt = bjxa();

    /// <summary>
    /// Same pattern as InitializeLzt, filling lxl from bjxa.
    /// </summary>
    internal unsafe static void InitializeLxl() => lxl = bjxa();

    /// <summary>
    /// Fills lyn from bjxb rather than bjxa, so this field and lzt or lxl are produced by different
    /// native routines.
    /// </summary>
    internal unsafe static void InitializeLyn() => lyn = bjxb();

    /// <summary>
    /// Reinterprets the ey pointer as he and hands it to bjtv; this method frees nothing itself,
    /// and any release is done by bjtv.
    /// </summary>
    internal unsafe static void ReleaseEyHandle(ey* target) => bjtv(((he*)target));

    /// <summary>
    /// The jq, ju (NativeBlock32_127) and jy release helpers all cast to jy._Bxty and call bhfx, so
    /// they differ only in the pointer type they accept, and each type must share that layout.
    /// </summary>
    internal unsafe static void ReleaseJqHandle(jq* target) => bhfx(((jy._Bxty*)target));

    /// <summary>
    /// The jr, jv (Opaque32Block033) and jz release helpers are the bhgb counterparts of the bhfx
    /// group, all viewing the target as jz._Bxty.
    /// </summary>
    internal unsafe static void ReleaseJrHandle(jr* target) => bhgb(((jz._Bxty*)target));

    internal unsafe static void ReleaseJuHandle(NativeBlock32_127* target) => bhfx(((jy._Bxty*)target));

    internal unsafe static void ReleaseJvHandle(Opaque32Block033* target) => bhgb(((jz._Bxty*)target));

    internal unsafe static void ReleaseJyHandle(jy* target) => bhfx(((jy._Bxty*)target));

    internal unsafe static void ReleaseJzHandle(jz* target) => bhgb(((jz._Bxty*)target));

    /// <summary>
    /// Rule descriptions and mh handles both go through bjvw on the im layout, so a
    /// RuleDescription_t must be laid out like an im object.
    /// </summary>
    internal unsafe static void ReleaseRuleDescription(Dev.RuleDescription_t* target) => bjvw(((im*)target));

    internal unsafe static void ReleaseMhHandle(mh* target) => bjvw(((im*)target));

    /// <summary>
    /// Views the boost ma value through the optional_detail mn layout and lets bjvy tear it down.
    /// </summary>
    internal unsafe static void ReleaseMaOptional(boost.ma* target) => bjvy(((boost.optional_detail.mn*)target));

    /// <summary>
    /// Casts both pointers to mh and calls bjvz with the destination first, then returns the
    /// destination so the result can be chained like an assignment expression.
    /// </summary>
    internal unsafe static Dev.RuleDescription_t* AssignRuleDescription(Dev.RuleDescription_t* target, Dev.RuleDescription_t* source)
    {
        bjvz(((mh*)target), ((mh*)source));
        return target;
    }

    /// <summary>
    /// Fills mpu from bjxa, like lzt and lxl.
    /// </summary>
    internal unsafe static void InitializeMpu() => mpu = bjxa();

    /// <summary>
    /// Fills mia from bjxa.
    /// </summary>
    internal unsafe static void InitializeMia() => mia = bjxa();

    /// <summary>
    /// Fills mlc from bjxb, like lyn.
    /// </summary>
    internal unsafe static void InitializeMlc() => mlc = bjxb();

    /// <summary>
    /// The ti, tj, tk and tn release helpers, and ReleaseAshBits further down, all run bkat on the
    /// shared Bits view, the same routine their Destroy* helpers use.
    /// </summary>
    internal unsafe static void ReleaseTiBits(Eagle.NativeBitSetHandle* target) => bkat(((Bits*)target));

    internal unsafe static void ReleaseTjBits(Eagle.tj* target) => bkat(((Bits*)target));

    internal unsafe static void ReleaseTkBits(Eagle.tk* target) => bkat(((Bits*)target));

    internal unsafe static void ReleaseTnBits(Eagle.tn* target) => bkat(((Bits*)target));

    /// <summary>
    /// Runs bjzs, the routine DestroyLprWatchListGid also uses, but never frees the 16-byte block.
    /// </summary>
    internal unsafe static void ReleaseLprWatchListGidHandle(LprWatchListGidInterop* target) => bjzs(((LprWatchListGidNative*)target));

    /// <summary>
    /// Across every Bits-based type, CopyAssign maps to bkcj, CopyConstruct to cegb, MoveAssign to
    /// cefz and AssignOperator to bkau, whatever the declared pointer type, so the Bits view must
    /// fit each type passed in.
    /// </summary>
    internal unsafe static Eagle.ts* CopyAssignTs(Eagle.ts* target, Eagle.ts* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Calls cegb rather than bkcj, so copy-construct and copy-assign go through different native
    /// routines even though both take the same two arguments.
    /// </summary>
    internal unsafe static Eagle.ts* CopyConstructTs(Eagle.ts* target, Eagle.ts* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Tears the ts object down with bkav on the ts pointer itself rather than bkat on a Bits cast,
    /// then frees the block only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyTs(Eagle.ts* target, uint flags)
    {
        bkav(target);
        // Worked values: flags 1 or 3 give 1, so the block is torn down and freed; flags 0 or 2
        // give 0, so it is only torn down and the storage stays with the caller.
        if ((flags & 1u) != 0u)
        {
            // The 24-byte size is used for every Bits-based type in this file and must equal the
            // size the object was allocated with.
            delete(target, 24uL);
        }
        // The pointer is returned even after delete has run, so when bit 0 was set the caller must
        // not dereference it.
        return target;
    }

    internal unsafe static Eagle.ts* MoveAssignTs(Eagle.ts* target, Eagle.ts* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tn* CopyAssignTn(Eagle.tn* target, Eagle.tn* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tn* CopyConstructTn(Eagle.tn* target, Eagle.tn* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// tn has both an AssignOperator (bkau) and a CopyAssign (bkcj) helper, and they reach
    /// different native routines, so callers pick the one whose semantics they need.
    /// </summary>
    internal unsafe static Eagle.tn* AssignOperatorTn(Eagle.tn* target, Eagle.tn* source)
    {
        bkau(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Move-assigns through cefz; whatever cefz leaves in source is not reset by this helper.
    /// </summary>
    internal unsafe static Eagle.tn* MoveAssignTn(Eagle.tn* target, Eagle.tn* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Uses bkat, the same routine as ReleaseTnBits, so Destroy with flags 0 behaves like
    /// ReleaseTnBits.
    /// </summary>
    internal unsafe static void* DestroyTn(Eagle.tn* target, uint flags)
    {
        bkat(((Bits*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static Eagle.tl* CopyAssignTl(Eagle.tl* target, Eagle.tl* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tl* CopyConstructTl(Eagle.tl* target, Eagle.tl* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Tears tl down through bkas on the tl pointer itself; this file has no ReleaseTl helper, so
    /// this is the only teardown path shown for tl.
    /// </summary>
    internal unsafe static void* DestroyTl(Eagle.tl* target, uint flags)
    {
        bkas(target);
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static Eagle.tk* CopyAssignTk(Eagle.tk* target, Eagle.tk* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tk* CopyConstructTk(Eagle.tk* target, Eagle.tk* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Same teardown and 24-byte free as DestroyTn, using the tk type.
    /// </summary>
    internal unsafe static void* DestroyTk(Eagle.tk* target, uint flags)
    {
        bkat(((Bits*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static Eagle.tk* AssignOperatorTk(Eagle.tk* target, Eagle.tk* source)
    {
        bkau(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tj* CopyAssignTj(Eagle.tj* target, Eagle.tj* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tj* CopyConstructTj(Eagle.tj* target, Eagle.tj* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Same teardown and 24-byte free as DestroyTn, using the tj type.
    /// </summary>
    internal unsafe static void* DestroyTj(Eagle.tj* target, uint flags)
    {
        bkat(((Bits*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static Eagle.tj* AssignOperatorTj(Eagle.tj* target, Eagle.tj* source)
    {
        bkau(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.NativeBitSetHandle* CopyAssignTi(Eagle.NativeBitSetHandle* target, Eagle.NativeBitSetHandle* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.NativeBitSetHandle* CopyConstructTi(Eagle.NativeBitSetHandle* target, Eagle.NativeBitSetHandle* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.NativeBitSetHandle* AssignOperatorTi(Eagle.NativeBitSetHandle* target, Eagle.NativeBitSetHandle* source)
    {
        bkau(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.NativeBitSetHandle* MoveAssignTi(Eagle.NativeBitSetHandle* target, Eagle.NativeBitSetHandle* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Same as DestroyTn for NativeBitSetHandle: bkat teardown, then a 24-byte free when bit 0 of
    /// flags is set.
    /// </summary>
    internal unsafe static void* DestroyTi(Eagle.NativeBitSetHandle* target, uint flags)
    {
        bkat(((Bits*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static Eagle.tl* MoveAssignTl(Eagle.tl* target, Eagle.tl* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tk* MoveAssignTk(Eagle.tk* target, Eagle.tk* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static Eagle.tj* MoveAssignTj(Eagle.tj* target, Eagle.tj* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Gid destroy helpers run the routine their Release* counterpart uses and free 16 bytes when
    /// bit 0 of flags is set. For example, flags 1 frees the block, while flags 0 leaves it
    /// allocated.
    /// </summary>
    internal unsafe static void* DestroyIdentityProviderGid(IdentityProviderGidInterop* target, uint flags)
    {
        bkaq(((NativeIdentityProviderGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyMapBuildingGid(MapBuildingGidInterop* target, uint flags)
    {
        bkao(((NativeMapBuildingGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyMapLevelGid(MapLevelGidInterop* target, uint flags)
    {
        bkam(((NativeMapLevelGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyDataCollectionGid(DataCollectionGidInterop* target, uint flags)
    {
        bkak(((NativeDataCollectionGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyWebhookGid(WebhookGidInterop* target, uint flags)
    {
        bkai(((NativeWebhookGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyFaceGid(FaceGidInterop* target, uint flags)
    {
        bkag(((NativeFaceGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyIdentityWatchGid(IdentityWatchGidInterop* target, uint flags)
    {
        bkae(((NativeIdentityWatchGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyIdentityWatchListGid(IdentityWatchListGidInterop* target, uint flags)
    {
        bkac(((NativeIdentityWatchListGid*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Access-control gids are handled through the vk layout by bkaa.
    /// </summary>
    internal unsafe static void* DestroyAccessControlGid(AccessControlGidInterop* target, uint flags)
    {
        bkaa(((vk*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyInstallerGid(InstallerGidInterop* target, uint flags)
    {
        bjzy(((vj*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyLicenseGid(LicenseGidInterop* target, uint flags)
    {
        bjzd(((uz*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyRecordingScheduleTemplateGid(RecordingScheduleTemplateGidInterop* target, uint flags)
    {
        bjzb(((uy*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyBackupGid(BackupGidInterop* target, uint flags)
    {
        bjyz(((ux*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyClientApplicationGid(ClientApplicationGidInterop* target, uint flags)
    {
        bjzf(((va*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyGroupGid(GroupGidInterop* target, uint flags)
    {
        bjyx(((uw*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyLinkGid(LinkGidInterop* target, uint flags)
    {
        bjyv(((uv*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyQueryGid(QueryGidInterop* target, uint flags)
    {
        bjyt(((uu*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyNotificationGid(NotificationGidInterop* target, uint flags)
    {
        bjyr(((ut*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyLockGid(LockGidInterop* target, uint flags)
    {
        bjyp(((us*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyUserGid(UserGidInterop* target, uint flags)
    {
        bjyn(((ur*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyTeachMarkerGid(TeachMarkerGidInterop* target, uint flags)
    {
        bjzw(((vi*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyBookmarkGid(BookmarkGidInterop* target, uint flags)
    {
        bjyl(((uq*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyRuleGid(RuleGidInterop* target, uint flags)
    {
        bjyj(((uo*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyAlarmGid(AlarmGidInterop* target, uint flags)
    {
        bjyh(((un*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyTextSourceGid(TextSourceGidInterop* target, uint flags)
    {
        bjyf(((um*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Device gids are reinterpreted as CmnSys.ClientContext before bjyd runs, so DeviceGidInterop
    /// must share that layout.
    /// </summary>
    internal unsafe static void* DestroyDeviceGid(DeviceGidInterop* target, uint flags)
    {
        bjyd(((CmnSys.ClientContext*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyDataStoreGid(DataStoreGidInterop* target, uint flags)
    {
        bjyb(((uk*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Login-session gids go through the tb layout and bjxz.
    /// </summary>
    internal unsafe static void* DestroyLoginSessionGid(LoginSessionGidInterop* target, uint flags)
    {
        bjxz(((tb*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroySiteGroupGid(SiteGroupGidInterop* target, uint flags)
    {
        bjxx(((uj*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroySiteViewGid(SiteViewGidInterop* target, uint flags)
    {
        bjxv(((SiteViewGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyWebLinkGid(WebLinkGidInterop* target, uint flags)
    {
        bjxt(((WebLinkGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyMapGid(MapGidInterop* target, uint flags)
    {
        bjxr(((MapGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroySavedViewGid(SavedViewGidInterop* target, uint flags)
    {
        bjxp(((SavedViewGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyLprChannelGid(LprChannelGidInterop* target, uint flags)
    {
        bjzu(((LprChannelGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Uses the same bjzs routine as ReleaseLprWatchListGidHandle, adding the 16-byte free.
    /// </summary>
    internal unsafe static void* DestroyLprWatchListGid(LprWatchListGidInterop* target, uint flags)
    {
        bjzs(((LprWatchListGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyDataFormatGid(DataFormatGidInterop* target, uint flags)
    {
        bjzp(((DataFormatGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyWatchItemGid(WatchItemGidInterop* target, uint flags)
    {
        bjzn(((WatchItemGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyWatchGroupGid(WatchGroupGidInterop* target, uint flags)
    {
        bjzl(((WatchGroupGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroySharedViewGid(SharedViewGidInterop* target, uint flags)
    {
        bjzj(((SharedViewGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroySharedViewSessionGid(SharedViewSessionGidInterop* target, uint flags)
    {
        bjzh(((SharedViewSessionGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Server gids are viewed as NativeServerName for bjxn.
    /// </summary>
    internal unsafe static void* DestroyServerGid(ServerGidInterop* target, uint flags)
    {
        bjxn(((NativeServerName*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    internal unsafe static void* DestroyClusterGid(ClusterGidInterop* target, uint flags)
    {
        bjxl(((ClusterGidNative*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Each Release*Gid helper runs the same native routine as its Destroy*Gid counterpart without
    /// touching flags or calling delete, so the memory stays with the caller.
    /// </summary>
    internal unsafe static void ReleaseIdentityProviderGid(IdentityProviderGidInterop* target) => bkaq(((NativeIdentityProviderGid*)target));

    internal unsafe static void ReleaseMapBuildingGid(MapBuildingGidInterop* target) => bkao(((NativeMapBuildingGid*)target));

    internal unsafe static void ReleaseMapLevelGid(MapLevelGidInterop* target) => bkam(((NativeMapLevelGid*)target));

    internal unsafe static void ReleaseDataCollectionGid(DataCollectionGidInterop* target) => bkak(((NativeDataCollectionGid*)target));

    internal unsafe static void ReleaseWebhookGid(WebhookGidInterop* target) => bkai(((NativeWebhookGid*)target));

    internal unsafe static void ReleaseFaceGid(FaceGidInterop* target) => bkag(((NativeFaceGid*)target));

    internal unsafe static void ReleaseIdentityWatchGid(IdentityWatchGidInterop* target) => bkae(((NativeIdentityWatchGid*)target));

    internal unsafe static void ReleaseIdentityWatchListGid(IdentityWatchListGidInterop* target) => bkac(((NativeIdentityWatchListGid*)target));

    internal unsafe static void ReleaseAccessControlGid(AccessControlGidInterop* target) => bkaa(((vk*)target));

    internal unsafe static void ReleaseInstallerGid(InstallerGidInterop* target) => bjzy(((vj*)target));

    internal unsafe static void ReleaseLicenseGid(LicenseGidInterop* target) => bjzd(((uz*)target));

    internal unsafe static void ReleaseRecordingScheduleTemplateGid(RecordingScheduleTemplateGidInterop* target) => bjzb(((uy*)target));

    internal unsafe static void ReleaseBackupGid(BackupGidInterop* target) => bjyz(((ux*)target));

    internal unsafe static void ReleaseClientApplicationGid(ClientApplicationGidInterop* target) => bjzf(((va*)target));

    internal unsafe static void ReleaseGroupGid(GroupGidInterop* target) => bjyx(((uw*)target));

    internal unsafe static void ReleaseLinkGid(LinkGidInterop* target) => bjyv(((uv*)target));

    internal unsafe static void ReleaseQueryGid(QueryGidInterop* target) => bjyt(((uu*)target));

    internal unsafe static void ReleaseNotificationGid(NotificationGidInterop* target) => bjyr(((ut*)target));

    internal unsafe static void ReleaseLockGid(LockGidInterop* target) => bjyp(((us*)target));

    internal unsafe static void ReleaseUserGid(UserGidInterop* target) => bjyn(((ur*)target));

    internal unsafe static void ReleaseTeachMarkerGid(TeachMarkerGidInterop* target) => bjzw(((vi*)target));

    internal unsafe static void ReleaseBookmarkGid(BookmarkGidInterop* target) => bjyl(((uq*)target));

    internal unsafe static void ReleaseRuleGid(RuleGidInterop* target) => bjyj(((uo*)target));

    internal unsafe static void ReleaseAlarmGid(AlarmGidInterop* target) => bjyh(((un*)target));

    internal unsafe static void ReleaseTextSourceGid(TextSourceGidInterop* target) => bjyf(((um*)target));

    /// <summary>
    /// Uses the same ClientContext view and bjyd routine as DestroyDeviceGid.
    /// </summary>
    internal unsafe static void ReleaseDeviceGid(DeviceGidInterop* target) => bjyd(((CmnSys.ClientContext*)target));

    internal unsafe static void ReleaseDataStoreGid(DataStoreGidInterop* target) => bjyb(((uk*)target));

    internal unsafe static void ReleaseLoginSessionGid(LoginSessionGidInterop* target) => bjxz(((tb*)target));

    internal unsafe static void ReleaseSiteGroupGid(SiteGroupGidInterop* target) => bjxx(((uj*)target));

    internal unsafe static void ReleaseSiteViewGid(SiteViewGidInterop* target) => bjxv(((SiteViewGidNative*)target));

    internal unsafe static void ReleaseWebLinkGid(WebLinkGidInterop* target) => bjxt(((WebLinkGidNative*)target));

    internal unsafe static void ReleaseMapGid(MapGidInterop* target) => bjxr(((MapGidNative*)target));

    internal unsafe static void ReleaseSavedViewGid(SavedViewGidInterop* target) => bjxp(((SavedViewGidNative*)target));

    internal unsafe static void ReleaseLprChannelGid(LprChannelGidInterop* target) => bjzu(((LprChannelGidNative*)target));

    internal unsafe static void ReleaseDataFormatGid(DataFormatGidInterop* target) => bjzp(((DataFormatGidNative*)target));

    internal unsafe static void ReleaseWatchItemGid(WatchItemGidInterop* target) => bjzn(((WatchItemGidNative*)target));

    internal unsafe static void ReleaseWatchGroupGid(WatchGroupGidInterop* target) => bjzl(((WatchGroupGidNative*)target));

    internal unsafe static void ReleaseSharedViewGid(SharedViewGidInterop* target) => bjzj(((SharedViewGidNative*)target));

    internal unsafe static void ReleaseSharedViewSessionGid(SharedViewSessionGidInterop* target) => bjzh(((SharedViewSessionGidNative*)target));

    /// <summary>
    /// Uses the same NativeServerName view and bjxn routine as DestroyServerGid.
    /// </summary>
    internal unsafe static void ReleaseServerGid(ServerGidInterop* target) => bjxn(((NativeServerName*)target));

    internal unsafe static void ReleaseClusterGid(ClusterGidInterop* target) => bjxl(((ClusterGidNative*)target));

    /// <summary>
    /// Views the boost offset_separator as OpaqueBlock24_106 and tears it down with bkba; no
    /// storage is freed here.
    /// </summary>
    internal unsafe static void ReleaseOffsetSeparator(boost.offset_separator* target) => bkba(((OpaqueBlock24_106*)target));

    /// <summary>
    /// Tears the summary down with bkjr on its own pointer and frees 80 bytes when bit 0 of flags
    /// is set, a larger block than the 16- and 24-byte helpers in this file.
    /// </summary>
    internal unsafe static void* DestroyWatchListSummary(LicensePlateInterface.WatchListSummary* target, uint flags)
    {
        bkjr(target);
        if ((flags & 1u) != 0u)
        {
            delete(target, 80uL);
        }
        return target;
    }

    /// <summary>
    /// Views the ajg holder as the standard library's _Ref_count_base and passes it to bjxg.
    /// </summary>
    internal unsafe static void ReleaseRefCountHolder(ajg* target) => bjxg(((_Ref_count_base*)target));

    /// <summary>
    /// Fills ocn from bjxa.
    /// </summary>
    internal unsafe static void InitializeOcn() => ocn = bjxa();

    /// <summary>
    /// Fills nnb from bjxa.
    /// </summary>
    internal unsafe static void InitializeNnb() => nnb = bjxa();

    /// <summary>
    /// Fills nti from bjxb.
    /// </summary>
    internal unsafe static void InitializeNti() => nti = bjxb();

    /// <summary>
    /// PTZ named presets and named patterns both go through bhfv on the LockInfo layout, so the two
    /// types must share it.
    /// </summary>
    internal unsafe static void ReleasePtzNamedPreset(Dev.EntityInfoPtz.PtzNamedPreset_t* target) => bhfv(((NativeLayouts.LockInfo*)target));

    internal unsafe static void ReleasePtzNamedPattern(Dev.EntityInfoPtz.PtzNamedPattern_t* target) => bhfv(((NativeLayouts.LockInfo*)target));

    /// <summary>
    /// Releases ash through bkat, the same routine DestroyAsh uses.
    /// </summary>
    internal unsafe static void ReleaseAshBits(ash* target) => bkat(((Bits*)target));

    /// <summary>
    /// Views the boost avx value through the optional_detail bab layout for bkng.
    /// </summary>
    internal unsafe static void ReleaseAvxHandle(boost.avx* target) => bkng(((boost.optional_detail.bab*)target));

    /// <summary>
    /// Calls the one-argument bklo on the OpaqueBlock16_044 view; AssignLprWatchlistManager calls
    /// the two-argument bklo instead.
    /// </summary>
    internal unsafe static GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* InitializeLprWatchlistManager(GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* target)
    {
        bklo(((OpaqueBlock16_044*)target));
        return target;
    }

    /// <summary>
    /// Uses bkln, the same routine DestroyLprWatchlistManager uses, but keeps the 16-byte block
    /// allocated.
    /// </summary>
    internal unsafe static void ReleaseLprWatchlistManager(GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* target) => bkln(((OpaqueBlock16_044*)target));

    /// <summary>
    /// Passes destination then source to the two-argument bklo and returns the destination for
    /// chaining.
    /// </summary>
    internal unsafe static GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* AssignLprWatchlistManager(GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* target, GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* source)
    {
        bklo(((OpaqueBlock16_044*)target), ((OpaqueBlock16_044*)source));
        return target;
    }

    /// <summary>
    /// Takes ownership out of the slot: reads the 8-byte value, writes 0 back and returns the old
    /// value. For example, if the slot holds 0x1000, the caller gets 0x1000 and the slot holds 0
    /// afterwards, so a later FreePointer on the slot passes 0 to bjxc.
    /// </summary>
    internal unsafe static sbyte* DetachPointer(msclr.interop.details.ayi* target)
    {
        // The read must come before the zeroing write; otherwise the method would always return 0.
        long result = *(long*)target;
        *(long*)target = 0L;
        return (sbyte*)result;
    }

    /// <summary>
    /// Reads the slot without changing it, so the slot keeps ownership and the returned pointer is
    /// only valid until the slot is freed.
    /// </summary>
    internal unsafe static sbyte* GetRawPointer(msclr.interop.details.ayi* target) => (sbyte*)*(long*)target;

    /// <summary>
    /// Passes the stored value to bjxc but leaves the slot unchanged, so pointers obtained earlier
    /// from GetRawPointer must not be used afterwards.
    /// </summary>
    internal unsafe static void FreePointer(msclr.interop.details.ayi* target) => bjxc(*(long*)target);

    /// <summary>
    /// Writes the result of bksf(_size) into the first 8 bytes of the slot. Whatever the slot held
    /// is overwritten, so a caller that still owns that pointer must free or detach it first.
    /// </summary>
    internal unsafe static msclr.interop.details.ayi* AllocatePointer(msclr.interop.details.ayi* target, ulong _size)
    {
        *(long*)target = bksf(_size);
        return target;
    }

    /// <summary>
    /// ash follows the same Bits mapping as ts and tn: bkcj for copy-assign, cegb for
    /// copy-construct, bkau for the assign operator and cefz for move-assign.
    /// </summary>
    internal unsafe static ash* CopyAssignAsh(ash* target, ash* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static ash* CopyConstructAsh(ash* target, ash* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Same teardown as ReleaseAshBits, with a 24-byte free when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyAsh(ash* target, uint flags)
    {
        bkat(((Bits*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static ash* AssignOperatorAsh(ash* target, ash* source)
    {
        bkau(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static ash* MoveAssignAsh(ash* target, ash* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static wl* CopyAssignWl(wl* target, wl* source)
    {
        bkcj(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static wl* CopyConstructWl(wl* target, wl* source)
    {
        cegb(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Tears wl down through bkkn on the wl pointer itself; copies and moves still go through the
    /// Bits routines.
    /// </summary>
    internal unsafe static void* DestroyWl(wl* target, uint flags)
    {
        bkkn(target);
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    internal unsafe static wl* AssignOperatorWl(wl* target, wl* source)
    {
        bkau(((Bits*)target), ((Bits*)source));
        return target;
    }

    internal unsafe static wl* MoveAssignWl(wl* target, wl* source)
    {
        cefz(((Bits*)target), ((Bits*)source));
        return target;
    }

    /// <summary>
    /// Tears the FnRemover down with bkkp and frees 24 bytes when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyFnRemover(Eagle.Fn.Detail.FnRemover* target, uint flags)
    {
        bkkp(target);
        if ((flags & 1u) != 0u)
        {
            delete(target, 24uL);
        }
        return target;
    }

    /// <summary>
    /// Runs bkln like ReleaseLprWatchlistManager, then frees 16 bytes when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyLprWatchlistManager(GuiClr.LprWatchlistMgmt.LprWatchlistManagerNativeImpl* target, uint flags)
    {
        bkln(((OpaqueBlock16_044*)target));
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }

    /// <summary>
    /// Tears the OpaqueBlock16_065 down with bkok and frees 16 bytes when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyAqfHolder(OpaqueBlock16_065* target, uint flags)
    {
        bkok(target);
        if ((flags & 1u) != 0u)
        {
            delete(target, 16uL);
        }
        return target;
    }


    /// <summary>
    /// MarshalAs U1 marshals the bool as a single byte for native callers. The check compares only
    /// the reference with null and says nothing about whether the control has been disposed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullControl(ref System.Windows.Forms.Control pointee) => pointee == null;

    /// <summary>
    /// Same single-byte null check as IsNullControl, for a Form reference.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullForm(ref System.Windows.Forms.Form pointee) => pointee == null;

    /// <summary>
    /// Wraps dlg in an EagleClr.apz and returns the wrapper both as an IAsyncOperation and through
    /// the delegate it exposes, so the caller can keep both handles together.
    /// </summary>
    internal static Tuple<EagleClr.IAsyncOperation, ViewChangedHandler> CreateViewChangedHandlerTuple(ViewChangedHandler dlg)
    {
        // The second constructor argument is passed as null.
        EagleClr.apz wrapper = new EagleClr.apz(dlg, null);
        // Item2 is taken from the wrapper's WrappedDelegate property rather than from dlg
        // directly, so both tuple items come from the same wrapper instance.
        return new Tuple<EagleClr.IAsyncOperation, ViewChangedHandler>(item1: wrapper, item2: wrapper.WrappedDelegate);
    }
    #endregion
} // Module1
