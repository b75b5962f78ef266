/*
 * Gives objects in unmanaged memory their cleanup, copy, assignment and query operations as static
 * functions that take the object pointer as self and pass the real work to helper routines
 * elsewhere in the partial class. Deleting functions run a cleanup call, free the block only when
 * bit 0 of flags is set, and return self either way. Many functions reinterpret self as another
 * pointer type, read its first 8 bytes as a stored pointer, or read its first byte as a presence
 * flag. Managed objects reach native memory through a GCHandle kept in a pointer-sized slot, which
 * must be allocated before it is read or written and freed last. The rest write values to streams,
 * pad strings and name the calling method.
 */
using Eagle;

internal unsafe partial class Module1
{
    /// <summary>
    /// Ignores self and always returns FIPS_MODE_DEV; the next two functions do the same with
    /// FIPS_MODE_QA and FIPS_MODE_PROD for their own self types.
    /// </summary>
    internal static unsafe FipsMode_t ReturnFipsModeOne(EagleClr.j.__l2.ca* self)
    {
        return FipsMode_t.FIPS_MODE_DEV;
    }

    internal static unsafe FipsMode_t ReturnFipsModeTwo(EagleClr.k.__l2.cb* self)
    {
        return FipsMode_t.FIPS_MODE_QA;
    }

    internal static unsafe FipsMode_t ReturnFipsModeThree(EagleClr.i.__l2.cc* self)
    {
        return FipsMode_t.FIPS_MODE_PROD;
    }

    /// <summary>
    /// Calls gon on self viewed as std.ch, then frees the 64-byte block only if bit 0 of flags is
    /// set. Flags 1 or 3 free the block; flags 0 or 2 leave it in place after cleanup. self is
    /// returned in both cases, so after a freeing call the returned pointer must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* DeleteCgObject(std.cg* self, uint flags)
    {
        gon((std.ch*)self);

        if ((flags & 1) != 0) { delete(self, 64uL); } return self;
    }

    /// <summary>
    /// Runs the same gon cleanup as DeleteCgObject but calls no free, so the storage stays with the
    /// caller.
    /// </summary>
    internal static unsafe void DestroyCgObject(std.cg* self)
    {
        gon((std.ch*)self);
    }

    /// <summary>
    /// Passes self to goi as std._Ref_count_base; DestroyAuj, DestroyAui and DestroyAuk take the
    /// same path.
    /// </summary>
    internal static unsafe void DestroyCfRefCountBase(std.cf* self)
    {
        goi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.ci* PassThroughCi(std.ci* self)
    {
        return self;
    }

    /// <summary>
    /// The six buffer destroyers pair up by cast: fr, fv and fz go to NoOpFzBxty, while fs, fw and
    /// ga go to NoOpGaBxty. Both targets have empty bodies, so none of these calls reads or writes
    /// memory.
    /// </summary>
    internal static unsafe void DestroyFrBuffer(std.fr* self)
    {
        NoOpFzBxty((std.fz._Bxty*)self);
    }

    internal static unsafe void DestroyFsBuffer(std.fs* self)
    {
        NoOpGaBxty((std.ga._Bxty*)self);
    }

    internal static unsafe void DestroyFvBuffer(std.fv* self)
    {
        NoOpFzBxty((std.fz._Bxty*)self);
    }

    internal static unsafe void DestroyFwBuffer(std.fw* self)
    {
        NoOpGaBxty((std.ga._Bxty*)self);
    }

    internal static unsafe void DestroyFzBuffer(std.fz* self)
    {
        NoOpFzBxty((std.fz._Bxty*)self);
    }

    internal static unsafe void DestroyGaBuffer(std.ga* self)
    {
        NoOpGaBxty((std.ga._Bxty*)self);
    }

    /// <summary>
    /// Passes self to gpl, viewed as boost.optional_detail.ln.
    /// </summary>
    internal static unsafe void DestroyJuOptional(boost.ju* self)
    {
        gpl((boost.optional_detail.ln*)self);
    }

    /// <summary>
    /// Stores the result of grn in bjf. These initializers come in groups where two fields take grn
    /// and a third takes gro.
    /// </summary>
    internal static unsafe void InitializeBjf()
    {
        bjf = grn();
    }

    internal static unsafe void InitializeBcr()
    {
        bcr = grn();
    }

    internal static unsafe void InitializeBfh()
    {
        bfh = gro();
    }

    /// <summary>
    /// Calls gpi on the endpoint, then frees its 456-byte block only when bit 0 of flags is set.
    /// The Delete functions below repeat this pattern, each with its own cleanup call and size,
    /// such as 24 bytes for BufferSource and 40 for BufferSink.
    /// </summary>
    internal static unsafe void* DeleteAppEndpoint(Net.AppEndpoint* self, uint flags)
    {
        gpi(self);

        if ((flags & 1) != 0) { delete(self, 456uL); } return self;
    }

    /// <summary>
    /// ReferenceEquals tests identity, so no == overload is consulted. The U1 attribute marshals
    /// the bool as a single byte for native callers. IsNullForm does the same for a Form.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullControl(ref System.Windows.Forms.Control pointee)
    {
        return object.ReferenceEquals(pointee, null);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullForm(ref System.Windows.Forms.Form pointee)
    {
        return object.ReferenceEquals(pointee, null);
    }

    internal static unsafe void InitializeBvw()
    {
        bvw = grn();
    }

    internal static unsafe void InitializeBuq()
    {
        buq = grn();
    }

    internal static unsafe void InitializeBvc()
    {
        bvc = gro();
    }

    /// <summary>
    /// Copies the first 4 bytes of t_ over self, read as int. The bit pattern is unchanged, so
    /// 0xFFFFFFFF arrives as the same 4 bytes. CopyAssignPlatform makes the identical copy from
    /// another DevicePlatform_t.
    /// </summary>
    internal static unsafe Dev.DevicePlatform_t* AssignPlatformFromUint(Dev.DevicePlatform_t* self, uint* t_)
    {
        *(int*)self = *(int*)t_;
        return self;
    }

    internal static unsafe Dev.DevicePlatform_t* CopyAssignPlatform(Dev.DevicePlatform_t* self, Dev.DevicePlatform_t* t_)
    {
        *(int*)self = *(int*)t_;
        return self;
    }

    /// <summary>
    /// Views self as std.tf and hands it, with pointer, to gru. CopyAssignBufferInfo goes through
    /// the same gru call, so both assignment forms behave alike.
    /// </summary>
    internal static unsafe Eagle.BufferInfoListInterop* AssignBufferInfoFromPointer(Eagle.BufferInfoListInterop* self, std.tf* pointer)
    {
        gru((std.tf*)self, pointer);
        return self;
    }

    /// <summary>
    /// Returns the same address typed as std.tf, the same cast that the assignment and destroy
    /// functions here apply to self.
    /// </summary>
    internal static unsafe std.tf* ToBufferPointer(Eagle.BufferInfoListInterop* self)
    {
        return (std.tf*)self;
    }

    /// <summary>
    /// Passes self to grt as std.tf. DeleteBufferInfoList runs this same grt step before its
    /// optional 16-byte free.
    /// </summary>
    internal static unsafe void DestroyBufferInfoList(Eagle.BufferInfoListInterop* self)
    {
        grt((std.tf*)self);
    }

    internal static unsafe Eagle.BufferInfoListInterop* CopyAssignBufferInfo(Eagle.BufferInfoListInterop* self, Eagle.BufferInfoListInterop* other)
    {
        gru((std.tf*)self, (std.tf*)other);
        return self;
    }

    internal static unsafe void* DeleteBufferSource(Eagle.BufferSource* self, uint flags)
    {
        gsc(self);

        if ((flags & 1) != 0) { delete(self, 24uL); } return self;
    }

    internal static unsafe void* DeleteBufferSink(Eagle.BufferSink* self, uint flags)
    {
        gry(self);

        if ((flags & 1) != 0) { delete(self, 40uL); } return self;
    }

    internal static unsafe void* DeleteFnRemover(Eagle.Fn.Detail.FnRemover* self, uint flags)
    {
        grq(self);

        if ((flags & 1) != 0) { delete(self, 24uL); } return self;
    }

    internal static unsafe void* DeleteBufferInfoList(Eagle.BufferInfoListInterop* self, uint flags)
    {
        grt((std.tf*)self);

        if ((flags & 1) != 0) { delete(self, 16uL); } return self;
    }

    internal static unsafe void* DeleteKt(std.kt* self, uint flags)
    {
        grv(self);

        if ((flags & 1) != 0) { delete(self, 16uL); } return self;
    }

    /// <summary>
    /// Each exception destroyer casts self to std.exception and calls gjf, so cleanup runs through
    /// the base part only. The same holds for bad_weak_ptr and the four boost.io formatting errors
    /// below.
    /// </summary>
    internal static unsafe void DestroyRuntimeError(std.runtime_error* self)
    {
        gjf((std.exception*)self);
    }

    internal static unsafe void DestroySystemErrorBase(std._System_error* self)
    {
        gjf((std.exception*)self);
    }

    internal static unsafe void DestroySystemError(std.system_error* self)
    {
        gjf((std.exception*)self);
    }

    internal static unsafe void DestroyIosFailure(std.ios_base.failure* self)
    {
        gjf((std.exception*)self);
    }

    /// <summary>
    /// Empty body; the buffer destroyers route here and to NoOpGaBxty.
    /// </summary>
    internal static unsafe void NoOpFzBxty(std.fz._Bxty* self)
    {
    }

    /// <summary>
    /// Casts self to std.fv and returns what gko yields. The neighbouring getters map fr through
    /// gko, jgf, gkw and jgi, and fs, cast to fw, through gkp, jgg, gkq and jgh, in the same way.
    /// </summary>
    internal static unsafe std.fz* GetFzFromFr(std.fr* self)
    {
        return gko((std.fv*)self);
    }

    /// <summary>
    /// Passes a default _Zero_then_variadic_args_t to glc. InitializeFsWithAllocator and
    /// InitializeFrWithAllocator instead pass a _One_then_variadic_args_t, together with the
    /// allocator after glr or gue.
    /// </summary>
    internal static unsafe std.fr* InitializeFrZeroArgs(std.fr* self)
    {
        std._Zero_then_variadic_args_t tag = default(std._Zero_then_variadic_args_t);
        glc((std.fv*)self, tag);

        return self;
    }

    internal static unsafe void NoOpGaBxty(std.ga._Bxty* self)
    {
    }

    internal static unsafe std.ga* GetGaFromFs(std.fs* self)
    {
        return gkp((std.fw*)self);
    }

    internal static unsafe std.ga* GetGaPointerFromFs(std.fs* self)
    {
        return jgg((std.fw*)self);
    }

    internal static unsafe std.gf* GetGfFromFs(std.fs* self)
    {
        return gkq((std.fw*)self);
    }

    internal static unsafe std.gf* GetGfPointerFromFs(std.fs* self)
    {
        return jgh((std.fw*)self);
    }

    /// <summary>
    /// Gets a pointer from jgg, views it as std._Container_base0 and passes it to gjn.
    /// ClearFrContainer does the same with jgf.
    /// </summary>
    internal static unsafe void ClearFsContainer(std.fs* self)
    {
        gjn((std._Container_base0*)jgg((std.fw*)self));
    }

    /// <summary>
    /// Passes _Ptr to gkv, feeds that result through gjv, and calls fjc with self, the pointer and
    /// that value. It returns whatever fjc returns, not necessarily self.
    /// </summary>
    internal static unsafe std.ef* InitializeEfFromString(std.ef* self, char* _Ptr)
    {
        return fjc(self, _Ptr, gjv(gkv(_Ptr)));
    }

    internal static unsafe std.fz* GetFzPointerFromFr(std.fr* self)
    {
        return jgf((std.fv*)self);
    }

    internal static unsafe std.gt* GetGtFromFr(std.fr* self)
    {
        return gkw((std.fv*)self);
    }

    internal static unsafe void ClearFrContainer(std.fr* self)
    {
        gjn((std._Container_base0*)jgf((std.fv*)self));
    }

    internal static unsafe std.fs* InitializeFsWithAllocator(std.fs* self, std.gf* _Al)
    {
        std._One_then_variadic_args_t tag = default(std._One_then_variadic_args_t);
        gls((std.fw*)self, tag, glr(_Al));

        return self;
    }

    internal static unsafe std.fz._Bxty* PassThroughFzBxty(std.fz._Bxty* self)
    {
        return self;
    }

    internal static unsafe std.gt* GetGtPointerFromFr(std.fr* self)
    {
        return jgi((std.fv*)self);
    }

    internal static unsafe std.ga._Bxty* PassThroughGaBxty(std.ga._Bxty* self)
    {
        return self;
    }

    /// <summary>
    /// Casts pointee to std.za and returns the DateTimeZone pointer that gts produces.
    /// </summary>
    internal static unsafe Eagle.DateTimeZone* GetDateTimeZone(std.yz* pointee)
    {
        return gts((std.za*)pointee);
    }

    /// <summary>
    /// Passes self to gtp, viewed as std.yc.
    /// </summary>
    internal static unsafe void DestroyOffsetSeparator(boost.offset_separator* self)
    {
        gtp((std.yc*)self);
    }

    internal static unsafe void InitializeCer()
    {
        cer = grn();
    }

    internal static unsafe void InitializeCen()
    {
        cen = grn();
    }

    internal static unsafe void InitializeCep()
    {
        cep = gro();
    }

    internal static unsafe std.fr* InitializeFrWithAllocator(std.fr* self, std.gt* _Al)
    {
        std._One_then_variadic_args_t tag = default(std._One_then_variadic_args_t);
        guf((std.fv*)self, tag, gue(_Al));

        return self;
    }

    /// <summary>
    /// The three clock deletes differ only in cleanup call and size: gvj with 40 bytes, gvv with 24
    /// and gwe with 16.
    /// </summary>
    internal static unsafe void* DeleteClockId(Eagle.ItClock.Id* self, uint flags)
    {
        gvj(self);

        if ((flags & 1) != 0) { delete(self, 40uL); } return self;
    }

    internal static unsafe void* DeleteClockEvent(Eagle.ItClock.Event* self, uint flags)
    {
        gvv(self);

        if ((flags & 1) != 0) { delete(self, 24uL); } return self;
    }

    internal static unsafe void* DeleteClockStamp(Eagle.ItClock.Stamp* self, uint flags)
    {
        gwe(self);

        if ((flags & 1) != 0) { delete(self, 16uL); } return self;
    }

    /// <summary>
    /// Empty body; error is ignored.
    /// </summary>
    internal static unsafe void NoOpException(std.exception* error)
    {
    }

    /// <summary>
    /// The tag initializers return self without writing to it, and the tag argument is ignored.
    /// </summary>
    internal static unsafe boost.none_t* InitNoneTag(boost.none_t* self, boost.none_t.init_tag tag)
    {
        return self;
    }

    internal static unsafe boost.optional_ns.in_place_init_t* InitInPlaceTag(boost.optional_ns.in_place_init_t* self, boost.optional_ns.in_place_init_t.init_tag tag)
    {
        return self;
    }

    internal static unsafe boost.optional_ns.in_place_init_if_t* InitInPlaceIfTag(boost.optional_ns.in_place_init_if_t* self, boost.optional_ns.in_place_init_if_t.init_tag tag)
    {
        return self;
    }

    /// <summary>
    /// Reads the first 8 bytes of self as an unsigned value and calls fly only when that value is
    /// nonzero. A shared_count whose slot is zero releases nothing. The slot is not cleared here.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* self)
    {
        ulong counter = (ulong)*(long*)self;
        if (counter != 0uL)
        {
            fly(counter);
        }
    }

    internal static unsafe void DestroyBadWeakPtr(boost.bad_weak_ptr* self)
    {
        gjf((std.exception*)self);
    }

    /// <summary>
    /// Accepts three sp_any_pointer values and does nothing with them.
    /// </summary>
    internal static void NoOpSpAnyPointers(boost.detail.sp_any_pointer first, boost.detail.sp_any_pointer second, boost.detail.sp_any_pointer third)
    {
    }

    internal static unsafe void DestroyFormatError(boost.io.format_error* self)
    {
        gjf((std.exception*)self);
    }

    internal static unsafe void DestroyBadFormatString(boost.io.bad_format_string* self)
    {
        gjf((std.exception*)self);
    }

    internal static unsafe void DestroyTooFewArgs(boost.io.too_few_args* self)
    {
        gjf((std.exception*)self);
    }

    internal static unsafe void DestroyTooManyArgs(boost.io.too_many_args* self)
    {
        gjf((std.exception*)self);
    }

    /// <summary>
    /// Returns the first 8 bytes of self as the container pointer; a zero slot gives null.
    /// </summary>
    internal static unsafe boost.exception_detail.error_info_container* GetErrorInfoContainer(boost.exception_detail.lo* self)
    {
        return (boost.exception_detail.error_info_container*)*(long*)self;
    }

    /// <summary>
    /// Passes the value stored in x's slot, not x's address, to fno together with self, and then
    /// returns self.
    /// </summary>
    internal static unsafe boost.exception_detail.lo* AssignErrorInfo(boost.exception_detail.lo* self, boost.exception_detail.lo* x)
    {
        fno(self, *(long*)x);

        return self;
    }

    /// <summary>
    /// Writes zero into the pointer slot without calling fno or any release step, so the previous
    /// value is not passed on anywhere.
    /// </summary>
    internal static unsafe boost.exception_detail.lo* ClearErrorInfo(boost.exception_detail.lo* self)
    {
        *(long*)self = 0L;

        return self;
    }

    /// <summary>
    /// The afg getters all return self's own address, retyped as std.locale or void.
    /// </summary>
    internal static unsafe std.locale* GetLocaleFromAfg(boost.optional_detail.afg* self)
    {
        return (std.locale*)self;
    }

    internal static unsafe std.locale* GetLocaleFromAfgAlt(boost.optional_detail.afg* self)
    {
        return (std.locale*)self;
    }

    internal static unsafe void* GetVoidFromAfg(boost.optional_detail.afg* self)
    {
        return (void*)self;
    }

    /// <summary>
    /// Calls fnd on the object viewed as ScheduleBlock264 and frees 264 bytes when bit 0 of flags
    /// is set. The Owl.Formatter pair below uses the same fnd call and size.
    /// </summary>
    internal static unsafe void* DeleteDetailFormatter(EagleClr.Detail.Formatter* self, uint flags)
    {
        fnd((boost.ScheduleBlock264*)self);

        if ((flags & 1) != 0) { delete(self, 264uL); } return self;
    }

    internal static unsafe void DestroyDetailFormatter(EagleClr.Detail.Formatter* self)
    {
        fnd((boost.ScheduleBlock264*)self);
    }

    /// <summary>
    /// Returns the value from gjk unchanged.
    /// </summary>
    internal static long GetCurrentTicks()
    {
        return gjk();
    }

    /// <summary>
    /// Writes 0 to the first byte, which IsAerZero then reports as true and IsAerFalse as false.
    /// ResetAex does the same for aex, which HasAexValue reads.
    /// </summary>
    internal static unsafe boost.aer* ResetAer(boost.aer* self)
    {
        *(byte*)self = 0;

        return self;
    }

    internal static unsafe boost.optional_detail.aex* ResetAex(boost.optional_detail.aex* self)
    {
        *(byte*)self = 0;

        return self;
    }

    internal static unsafe std.ek* PassThroughEk(std.ek* x)
    {
        return x;
    }

    /// <summary>
    /// Compares the pointed-to values and returns one of the two pointers, not a copy. On a tie
    /// such as 5 and 5 it returns _Left.
    /// </summary>
    internal static unsafe ulong* MaxUlongPointer(ulong* _Left, ulong* _Right)
    {
        if (*_Left >= *_Right)
        {
            return _Left;
        }
        return _Right;
    }

    /// <summary>
    /// Calls fps and frees 144 bytes on bit 0; DeleteEe follows with fip and 32 bytes.
    /// </summary>
    internal static unsafe void* DeleteIoDetailAfb(boost.io.detail.afb* self, uint flags)
    {
        fps(self);

        if ((flags & 1) != 0) { delete(self, 144uL); } return self;
    }

    internal static unsafe void* DeleteEe(std.ee* self, uint flags)
    {
        fip(self);

        if ((flags & 1) != 0) { delete(self, 32uL); } return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAerFalse(boost.aer* self)
    {
        // Returns true exactly when the flag byte is nonzero,
        // despite the name.
        return *(byte*)self != 0;
    }

    /// <summary>
    /// For any flag byte, the opposite of IsAerFalse.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAerZero(boost.aer* self)
    {
        return *(byte*)self == 0;
    }

    internal static unsafe std.locale* GetLocaleFromAfgPointer(boost.optional_detail.afg* self)
    {
        return (std.locale*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAexValue(boost.optional_detail.aex* self)
    {
        return (byte)(*(byte*)self) != 0;
    }

    internal static unsafe std.locale* GetLocaleFromAfgPointerAlt(boost.optional_detail.afg* self)
    {
        return (std.locale*)self;
    }

    internal static unsafe void* GetVoidFromAfgPointer(boost.optional_detail.afg* self)
    {
        return (void*)self;
    }

    /// <summary>
    /// Forwards fac and c to gxb with a fixed 4 as the middle argument and returns its result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCharInFacet(std.ek* fac, sbyte c)
    {
        return gxb(fac, 4, c);
    }

    /// <summary>
    /// Forwards c and deflt unchanged to gxd.
    /// </summary>
    internal static unsafe sbyte GetCharOrDefault(std.ek* fac, sbyte c, sbyte deflt)
    {
        return gxd(fac, c, deflt);
    }

    /// <summary>
    /// The writers come in pairs. The real forms read x as the named type and call gzf or gzn. The
    /// NoOpWrite forms leave os untouched, so calling the wrong member of a pair writes nothing.
    /// </summary>
    internal static unsafe void NoOpWriteNull(std.fl* os, void* x)
    {
    }

    internal static unsafe void WriteEeValue(std.fl* os, void* x)
    {
        gzn(os, (std.ee*)x);
    }

    internal static unsafe void NoOpWriteQ(std.fl* os, void* x)
    {
    }

    /// <summary>
    /// Reads 4 bytes as int and reinterprets them as uint before calling gzf, so -1 is written as
    /// 4294967295. WriteUintPtrValue does the same from a uint*.
    /// </summary>
    internal static unsafe void WriteUintFromInt(std.fl* os, void* x)
    {
        gzf(os, (uint)*(int*)x);
    }

    internal static unsafe void NoOpWriteS(std.fl* os, void* x)
    {
    }

    /// <summary>
    /// Passes the int itself, so gzf gets an int argument rather than the uint that
    /// WriteUintFromInt produces.
    /// </summary>
    internal static unsafe void WriteIntValue(std.fl* os, void* x)
    {
        gzf(os, *(int*)x);
    }

    internal static unsafe void NoOpWriteU(std.fl* os, void* x)
    {
    }

    internal static unsafe void WriteLongValue(std.fl* os, void* x)
    {
        gzf(os, *(long*)x);
    }

    internal static unsafe void NoOpWriteW(std.fl* os, void* x)
    {
    }

    internal static unsafe void WriteFloatValue(std.fl* os, void* x)
    {
        gzf(os, *(float*)x);
    }

    internal static unsafe void NoOpWriteY(std.fl* os, void* x)
    {
    }

    internal static unsafe void WriteDoubleValue(std.fl* os, void* x)
    {
        gzf(os, *(double*)x);
    }

    internal static unsafe void NoOpWriteEe(std.fl* os, std.ee* x)
    {
    }

    internal static unsafe void WriteEeToStream(std.fl* os, std.ee* x)
    {
        gzn(os, x);
    }

    internal static unsafe void NoOpWriteUintPtr(std.fl* os, uint* x)
    {
    }

    internal static unsafe void WriteUintPtrValue(std.fl* os, uint* x)
    {
        gzf(os, (uint)*(int*)x);
    }

    internal static unsafe void NoOpWriteIntPtr(std.fl* os, int* x)
    {
    }

    internal static unsafe void WriteIntPtrValue(std.fl* os, int* x)
    {
        gzf(os, *x);
    }

    internal static unsafe void NoOpWriteLongPtr(std.fl* os, long* x)
    {
    }

    internal static unsafe void WriteLongPtrValue(std.fl* os, long* x)
    {
        gzf(os, *x);
    }

    internal static unsafe void NoOpWriteFloatPtr(std.fl* os, float* x)
    {
    }

    internal static unsafe void WriteFloatPtrValue(std.fl* os, float* x)
    {
        gzf(os, *x);
    }

    internal static unsafe void NoOpWriteDoublePtr(std.fl* os, double* x)
    {
    }

    internal static unsafe void WriteDoublePtrValue(std.fl* os, double* x)
    {
        gzf(os, *x);
    }

    /// <summary>
    /// Assigns through ftl with both operands viewed as aex. CopyAssignAer uses fpf and
    /// MoveAssignAer uses jft on the same casts, so the three assignment forms differ only inside
    /// those helpers.
    /// </summary>
    internal static unsafe boost.aer* AssignAer(boost.aer* self, boost.aer* rhs)
    {
        ftl((boost.optional_detail.aex*)self, (boost.optional_detail.aex*)rhs);
        return self;
    }

    /// <summary>
    /// Returns the first 8 bytes of self as the aeu pointer; GetIoAeuFromAgc does the same for agc.
    /// </summary>
    internal static unsafe boost.io.aeu* GetIoAeuFromAep(boost.io.aep* self)
    {
        return (boost.io.aeu*)*(long*)self;
    }

    internal static unsafe boost.io.aeu* GetIoAeuFromAgc(boost.agc* self)
    {
        return (boost.io.aeu*)*(long*)self;
    }

    /// <summary>
    /// Returns _Right only when *_Right is strictly smaller, so a tie returns _Left, as in
    /// MaxUlongPointer.
    /// </summary>
    internal static unsafe ulong* MinUlongPointer(ulong* _Left, ulong* _Right)
    {
        if (*_Right >= *_Left)
        {
            return _Left;
        }
        return _Right;
    }

    /// <summary>
    /// Builds res from the size characters at beg, an optional one-character prefix, and fill
    /// padding up to width w. gjz is called on res first, and ggj gets the final length before any
    /// gki append.
    /// </summary>
    internal static unsafe void PadAndWriteString(std.ee* res, sbyte* beg, ulong size, long w, sbyte fill_char, int f, sbyte prefix_space, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool center)
    {
        gjz(res, 0uL, 0);
        // Padding applies only when w is positive and exceeds size. The w > 0 test comes first, so
        // a negative width is never cast to a huge ulong. Because w is then at least size + 1, the
        // padding is never negative, even with a prefix.
        if (w > 0 && (ulong)w > (ulong)size)
        {
            long prefixLength = prefix_space == 0 ? 0L : 1L;
            // Example: w 8, size 3 and a prefix give padding 8 - 1 - 3 = 4. padBefore + prefix +
            // size + padAfter always sums back to w, the length passed to ggj.
            long padding = w - prefixLength - (long)size;
            long padAfter = 0;
            long padBefore = 0;
            ggj(res, (ulong)w);
            // Centering puts the extra unit of an odd padding before the text: padding 5 gives
            // padAfter 2 and padBefore 3. Centering takes precedence over bit 64 of f.
            if (center)
            {
                padAfter = padding / 2;
                padBefore = padding - padAfter;
            }
            else if ((f & 64) != 0)
            {
                // With bit 64 of f set and no centering, all padding goes after the text, so it is
                // left-aligned. With that bit clear, all padding goes before the text.
                padAfter = padding;
            }
            else
            {
                padBefore = padding;
            }
            // Appends run in this order: fill before, prefix character, text, fill after. A zero
            // count and an empty text are skipped.
            if (padBefore != 0)
            {
                gki(res, (ulong)padBefore, fill_char);
            }
            if (prefix_space != 0)
            {
                gki(res, 1uL, prefix_space);
            }
            if (size != 0)
            {
                gki(res, beg, size);
            }
            if (padAfter != 0)
            {
                gki(res, (ulong)padAfter, fill_char);
            }
            return;
        }
        // Without padding, the result is just the prefix and the text, and ggj receives prefix +
        // size, for example 4 for a prefix and three characters.
        long prefixCount = prefix_space == 0 ? 0L : 1L;
        ggj(res, (ulong)prefixCount + size);
        if (prefix_space != 0)
        {
            gki(res, 1uL, prefix_space);
        }
        if (size != 0)
        {
            gki(res, beg, size);
        }
    }

    /// <summary>
    /// Copy assignment goes through fpf; MoveAssignAer below uses jft on the same aex view.
    /// </summary>
    internal static unsafe boost.aer* CopyAssignAer(boost.aer* self, boost.aer* rhs)
    {
        fpf((boost.optional_detail.aex*)self, (boost.optional_detail.aex*)rhs);
        return self;
    }

    internal static unsafe boost.aer* MoveAssignAer(boost.aer* self, boost.aer* rhs)
    {
        jft((boost.optional_detail.aex*)self, (boost.optional_detail.aex*)rhs);
        return self;
    }

    /// <summary>
    /// Empty body; ppx and p are ignored.
    /// </summary>
    internal static unsafe void ReleasePointerPair(boost.agc* ppx, boost.io.aeu* p)
    {
    }

    internal static unsafe boost.aer* PassThroughAer(boost.aer* t)
    {
        return t;
    }

    internal static unsafe std.locale* PassThroughLocale(std.locale* t)
    {
        return t;
    }

    internal static unsafe void NoOpAge(boost.detail.age* self)
    {
    }

    /// <summary>
    /// Returns arg unchanged; self is ignored.
    /// </summary>
    internal static unsafe boost.io.aeu** PassThroughNoOpArg(boost.io.aep.No_Op* self, boost.io.aeu** arg)
    {
        return arg;
    }

    /// <summary>
    /// Returns self unchanged and ignores pointer, as ReturnSpAnyPointerAlt does.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* ReturnSpAnyPointer(boost.detail.sp_any_pointer* self, boost.agc* pointer)
    {
        return self;
    }

    internal static unsafe boost.detail.sp_any_pointer* ReturnSpAnyPointerAlt(boost.detail.sp_any_pointer* self, boost.io.aeu* pointer)
    {
        return self;
    }

    internal static unsafe boost.io.aep.No_Op* PassThroughNoOp(boost.io.aep.No_Op* o)
    {
        return o;
    }

    /// <summary>
    /// Always returns null, whatever op points to.
    /// </summary>
    internal static unsafe boost.io.aep.No_Op* GetNullNoOp(boost.io.aep.No_Op* op)
    {
        return null;
    }

    internal static unsafe void InitializeDpp()
    {
        dpp = grn();
    }

    internal static unsafe void InitializeDck()
    {
        dck = grn();
    }

    internal static unsafe void InitializeDhh()
    {
        dhh = gro();
    }

    /// <summary>
    /// Returns "DeclaringType.FullName.MethodName" for the frame at depth, where depth 0 is this
    /// method and 1 its caller. Any exception, for example from a null method or a null declaring
    /// type, is caught and the result stays null.
    /// </summary>
    internal static string GetCallerName(int depth)
    {
        System.Diagnostics.StackFrame frame;
        string sMsg_ = null;
        try
        {
            frame = new System.Diagnostics.StackFrame(depth);
            sMsg_ = string.Format("{0}.{1}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name);
        }
        catch (System.Exception)
        {
        }

        return sMsg_;
    }

    /// <summary>
    /// Passes self to hbh, viewed as std.akd.
    /// </summary>
    internal static unsafe void DestroyAkc(std.akc* self)
    {
        hbh((std.akd*)self);
    }

    /// <summary>
    /// Reads the handle from self's first 8 bytes and returns its Target cast to LoggerInitParams.
    /// A handle still holding the null target from AllocateLoggerHandle yields null. A zero slot
    /// makes the GCHandle conversion throw InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EagleClr.LoggerInitParams GetLoggerInitParams(ake* self)
    {
        System.IntPtr hMem = new System.IntPtr(*(long*)self);

        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)hMem;

        return (EagleClr.LoggerInitParams)h.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle. The slot value itself stays the same, so every
    /// holder of that handle value sees the new target.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ake* SetLoggerInitParams(ake* self, EagleClr.LoggerInitParams t)
    {
        System.IntPtr hMem = new System.IntPtr(*(long*)self);

        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)hMem;

        h.Target = t;

        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. A later Get, Set or Free on the same self then throws
    /// in the GCHandle conversion instead of reaching a freed handle.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeLoggerHandle(ake* self)
    {
        System.IntPtr hMem = new System.IntPtr(*(long*)self);

        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)hMem;

        h.Free();

        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a GCHandle with a null target and stores its IntPtr in self's first 8 bytes,
    /// overwriting the slot. Any earlier handle there must be freed first. SetLoggerInitParams must
    /// run before GetLoggerInitParams returns anything but null.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ake* AllocateLoggerHandle(ake* self)
    {
        System.IntPtr pHandle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);

        *(long*)self = (long)pHandle.ToPointer();

        return self;
    }

    internal static unsafe void* DeleteJt(std.jt* self, uint flags)
    {
        gpq(self);

        if ((flags & 1) != 0) { delete(self, 16uL); } return self;
    }

    internal static unsafe std.amz* PassThroughAmz(std.amz* self)
    {
        return self;
    }

    /// <summary>
    /// ReleaseArv and ReleaseArw both pass self to flv as sp_counted_base.
    /// </summary>
    internal static unsafe void ReleaseArv(boost.detail.arv* self)
    {
        flv((boost.detail.sp_counted_base*)self);
    }

    internal static unsafe void ReleaseArw(boost.detail.arw* self)
    {
        flv((boost.detail.sp_counted_base*)self);
    }

    internal static unsafe void InitializeElq()
    {
        elq = grn();
    }

    internal static unsafe void InitializeElk()
    {
        elk = grn();
    }

    internal static unsafe void InitializeEln()
    {
        eln = gro();
    }

    /// <summary>
    /// Calls heh and frees 288 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePbArchive(Eagle.PbArchive* self, uint flags)
    {
        heh(self);

        if ((flags & 1) != 0) { delete(self, 288uL); } return self;
    }

    internal static unsafe void InitializeEmd()
    {
        emd = grn();
    }

    internal static unsafe void InitializeElz()
    {
        elz = grn();
    }

    internal static unsafe void InitializeEmb()
    {
        emb = gro();
    }

    /// <summary>
    /// Calls hev on self as std.atx and returns self. DeleteResultNative and DestroyResultNative
    /// call her instead, so the function chosen decides which helper runs.
    /// </summary>
    internal static unsafe EagleClr.ResultNativeImpl* ReleaseResultNative(EagleClr.ResultNativeImpl* self)
    {
        hev((std.atx*)self);
        return self;
    }

    internal static unsafe void* DeleteResultNative(EagleClr.ResultNativeImpl* self, uint flags)
    {
        her((std.atx*)self);

        if ((flags & 1) != 0) { delete(self, 16uL); } return self;
    }

    internal static unsafe void DestroyResultNative(EagleClr.ResultNativeImpl* self)
    {
        her((std.atx*)self);
    }

    /// <summary>
    /// Returns hfc's result for pointee, with 0L as the second argument.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAtxNull(std.atx* pointee)
    {
        return hfc(pointee, 0L);
    }

    internal static unsafe void DestroyAuj(std.auj* self)
    {
        goi((std._Ref_count_base*)self);
    }

    internal static unsafe void DestroyAui(std.aui* self)
    {
        goi((std._Ref_count_base*)self);
    }

    internal static unsafe void DestroyAuk(std.auk* self)
    {
        goi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Disposes the referenced object only when it implements IDisposable, then sets the caller's
    /// variable to null whether or not it was disposable. If Dispose throws, the assignment is
    /// skipped and the variable keeps its value.
    /// </summary>
    internal static void DisposeAndClear(ref object pointee)
    {
        System.IDisposable disposable;
        object current = pointee;
        if (current != null)
        {
            disposable = current as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        pointee = null;
    }

    /// <summary>
    /// Calls hft and frees 16 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteUuid(Eagle.Uuid* self, uint flags)
    {
        hft(self);

        if ((flags & 1) != 0) { delete(self, 16uL); } return self;
    }

    /// <summary>
    /// Like InitializeFsWithAllocator, but the allocator goes through hfp and the call goes to hfq.
    /// </summary>
    internal static unsafe std.fs* InitializeFsAllocatorAlt(std.fs* self, std.gf* _Al)
    {
        std._One_then_variadic_args_t tag = default(std._One_then_variadic_args_t);
        hfq((std.fw*)self, tag, hfp(_Al));

        return self;
    }

    /// <summary>
    /// The count comes from hfr(_First, _Last) through gjv and goes to ggj before the range itself
    /// is passed to ggi. ggi receives an input_iterator_tag, although this function takes a
    /// forward_iterator_tag parameter.
    /// </summary>
    internal static unsafe void AssignRangeForward(std.ee* self, byte* _First, byte* _Last, std.forward_iterator_tag __unnamed002)
    {
        ulong count = gjv((ulong)hfr(_First, _Last));
        ggj(self, count);
        std.input_iterator_tag inputTag = default(std.input_iterator_tag);
        ggi(self, _First, _Last, inputTag);
    }

    /// <summary>
    /// Passes _Old_size + 1 to gjl, one element past the old contents, so an old size of 5 gives 6.
    /// self is not used.
    /// </summary>
    internal static unsafe void ReallocateStringBuffer(std.ar.__l11.fe* self, sbyte* _New_ptr, sbyte* _Old_ptr, ulong _Old_size)
    {
        gjl(_New_ptr, _Old_ptr, _Old_size + 1uL);
    }

    internal static unsafe void InitializeEpo()
    {
        epo = grn();
    }

    internal static unsafe void InitializeEph()
    {
        eph = grn();
    }

    internal static unsafe void InitializeEpk()
    {
        epk = gro();
    }

    /// <summary>
    /// Each gregorian error destroyer casts self to std.out_of_range and calls gpd.
    /// </summary>
    internal static unsafe void DestroyBadWeekday(boost.gregorian.bad_weekday* self)
    {
        gpd((std.out_of_range*)self);
    }

    internal static unsafe void DestroyBadDayOfYear(boost.gregorian.bad_day_of_year* self)
    {
        gpd((std.out_of_range*)self);
    }

    internal static unsafe void DestroyBadDayOfMonth(boost.gregorian.bad_day_of_month* self)
    {
        gpd((std.out_of_range*)self);
    }

    internal static unsafe void DestroyBadYear(boost.gregorian.bad_year* self)
    {
        gpd((std.out_of_range*)self);
    }

    internal static unsafe void DestroyBadMonth(boost.gregorian.bad_month* self)
    {
        gpd((std.out_of_range*)self);
    }

    /// <summary>
    /// Passes self to hgh, viewed as std.auv.
    /// </summary>
    internal static unsafe void DestroyAus(std.aus* self)
    {
        hgh((std.auv*)self);
    }

    /// <summary>
    /// Returns the stored pointer and zeroes the slot in one call, passing ownership to the caller.
    /// A later FreeAuwPointer on this self therefore hands gop a zero.
    /// </summary>
    internal static unsafe sbyte* ReleaseAuwPointer(msclr.interop.details.auw* self)
    {
        long released = *(long*)self;
        *(long*)self = 0L;

        return (sbyte*)released;
    }

    /// <summary>
    /// Returns the stored pointer without clearing it, so ownership stays with self.
    /// </summary>
    internal static unsafe sbyte* GetAuwPointer(msclr.interop.details.auw* self)
    {
        return (sbyte*)*(long*)self;
    }

    /// <summary>
    /// Passes the stored value to gop but leaves the slot unchanged, so GetAuwPointer still returns
    /// the old address afterwards.
    /// </summary>
    internal static unsafe void FreeAuwPointer(msclr.interop.details.auw* self)
    {
        gop(*(long*)self);
    }

    /// <summary>
    /// Stores the pointer returned by goq for _size in self's slot, replacing any earlier value.
    /// </summary>
    internal static unsafe msclr.interop.details.auw* AllocateAuwPointer(msclr.interop.details.auw* self, ulong _size)
    {
        *(long*)self = (long)goq(_size);

        return self;
    }

    /// <summary>
    /// The write happens only when the flag is set, which ends in the same zero byte as an
    /// unconditional reset. ClearAuyIfSet and the auz forms behave the same way.
    /// </summary>
    internal static unsafe void ResetAuyIfSet(boost.optional_detail.auy* self)
    {
        if (*(byte*)self != 0)
        {
            *(byte*)self = 0;
        }
    }

    internal static unsafe void ResetAuzIfSet(boost.optional_detail.auz* self)
    {
        if (*(byte*)self != 0)
        {
            *(byte*)self = 0;
        }
    }

    /// <summary>
    /// Writes 0 to the first byte whatever it held and returns self; none_ is not read.
    /// </summary>
    internal static unsafe boost.aur* ResetAurToNone(boost.aur* self, boost.none_t none_)
    {
        *(byte*)self = 0;

        return self;
    }

    internal static unsafe boost.auq* ResetAuqToNone(boost.auq* self, boost.none_t none_)
    {
        *(byte*)self = 0;

        return self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void NoOpJv(Eagle.jv* self)
    {
    }

    internal static unsafe void ClearAuyIfSet(boost.optional_detail.auy* self)
    {
        if ((*(byte*)self != 0))
        {
            *(byte*)self = 0;
        }
    }

    internal static unsafe boost.optional_detail.auy* ResetAuyToNone(boost.optional_detail.auy* self, boost.none_t none)
    {
        *(byte*)self = 0;

        return self;
    }

    internal static unsafe void ClearAuzIfSet(boost.optional_detail.auz* self)
    {
        if ((*(byte*)self != 0))
        {
            *(byte*)self = 0;
        }
    }

    internal static unsafe boost.optional_detail.auz* ResetAuzToNone(boost.optional_detail.auz* self, boost.none_t none)
    {
        *(byte*)self = 0;

        return self;
    }

    /// <summary>
    /// Writes zero to the flag byte. HasAuyValue reports any nonzero first byte, such as 2, as
    /// true.
    /// </summary>
    internal static unsafe void ResetAuyValue(boost.optional_detail.auy* self)
    {
        *(byte*)self = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAuyValue(boost.optional_detail.auy* self)
    {
        return (*(byte*)self != 0);
    }

    internal static unsafe void ResetAuzValue(boost.optional_detail.auz* self)
    {
        *(byte*)self = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAuzValue(boost.optional_detail.auz* self)
    {
        return (*(byte*)self != 0);
    }

    /// <summary>
    /// The avi getters return self's address retyped as ApplicationInstallerType_t or void. The avj
    /// getters return it as ulong or void.
    /// </summary>
    internal static unsafe Eagle.ApplicationInstallerType_t* GetInstallerTypeFromAvi(boost.optional_detail.avi* self)
    {
        return (Eagle.ApplicationInstallerType_t*)self;
    }

    internal static unsafe Eagle.ApplicationInstallerType_t* GetInstallerTypePointerFromAvi(boost.optional_detail.avi* self)
    {
        return (Eagle.ApplicationInstallerType_t*)self;
    }

    internal static unsafe void* GetVoidFromAvi(boost.optional_detail.avi* self)
    {
        return (void*)self;
    }

    internal static unsafe ulong* GetUlongFromAvj(boost.optional_detail.avj* self)
    {
        return (ulong*)self;
    }

    internal static unsafe ulong* GetUlongPointerFromAvj(boost.optional_detail.avj* self)
    {
        return (ulong*)self;
    }

    internal static unsafe void* GetVoidFromAvj(boost.optional_detail.avj* self)
    {
        return (void*)self;
    }

    internal static unsafe Eagle.ApplicationInstallerType_t* GetInstallerTypeFromAviAlt(boost.optional_detail.avi* self)
    {
        return (Eagle.ApplicationInstallerType_t*)self;
    }

    internal static unsafe Eagle.ApplicationInstallerType_t* GetInstallerTypePointerFromAviAlt(boost.optional_detail.avi* self)
    {
        return (Eagle.ApplicationInstallerType_t*)self;
    }

    internal static unsafe ulong* GetUlongFromAvjAlt(boost.optional_detail.avj* self)
    {
        return (ulong*)self;
    }

    internal static unsafe ulong* GetUlongPointerFromAvjAlt(boost.optional_detail.avj* self)
    {
        return (ulong*)self;
    }

    internal static unsafe void* GetVoidFromAviAlt(boost.optional_detail.avi* self)
    {
        return (void*)self;
    }

    internal static unsafe void* GetVoidFromAvjAlt(boost.optional_detail.avj* self)
    {
        return (void*)self;
    }

    /// <summary>
    /// The pass-through functions return their argument unchanged.
    /// </summary>
    internal static unsafe ulong* PassThroughUlongPointer(ulong* t)
    {
        return t;
    }

    internal static unsafe Eagle.ApplicationInstallerType_t* PassThroughInstallerType(Eagle.ApplicationInstallerType_t* t)
    {
        return t;
    }

    internal static unsafe Eagle.ApplicationInstallerType_t* PassThroughInstallerTypeAlt(Eagle.ApplicationInstallerType_t* t)
    {
        return t;
    }

    /// <summary>
    /// Uses the same fnd cleanup and 264-byte size as DeleteDetailFormatter.
    /// </summary>
    internal static unsafe void* DeleteOwlFormatter(Owl.Formatter* self, uint flags)
    {
        fnd((boost.ScheduleBlock264*)self);

        if ((flags & 1) != 0) { delete(self, 264uL); } return self;
    }

    internal static unsafe void DestroyOwlFormatter(Owl.Formatter* self)
    {
        fnd((boost.ScheduleBlock264*)self);
    }

    /// <summary>
    /// Comparing an interface reference with null is a reference test, so HasSingleton and
    /// IsNullSingleton always return opposite results for the same variable.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasSingleton(ref Owl.ISingleton pointee)
    {
        return (pointee != null);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNullSingleton(ref Owl.ISingleton pointee)
    {
        return (pointee == null);
    }

    /// <summary>
    /// Hands self to __ExceptionPtrDestroy. CopyAssignExceptionPtr passes self and then _Rhs to
    /// __ExceptionPtrCopy and returns self.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy((void*)self);
    }

    internal static unsafe std.exception_ptr* CopyAssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)self, (void*)_Rhs);
        return self;
    }
}
