internal partial class Module1
{
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValid(ref global::System.Windows.Media.Imaging.BitmapSource pointee)
    {
        return pointee != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNull(ref global::System.Windows.Media.Imaging.BitmapSource pointee)
    {
        return pointee == null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNull(ref global::System.IO.Stream pointee)
    {
        return pointee == null;
    }

    /// <summary>
    /// Disposes the bitmap held in the referenced variable, if there is one, and then always sets
    /// the variable to null. A second call on the same variable finds null and skips Dispose.
    /// </summary>
    internal static void SafeDelete(ref global::System.Drawing.Bitmap pointee)
    {
        var @object = pointee;
        if (@object != null)
        {
            @object.Dispose();
        }
        pointee = null;
    }

    /// <summary>
    /// The result comes from jyg, called with the pointer and a zero second argument. The std.awo,
    /// NativeObjectData and NativeDoorData overloads below follow the same pattern through jzq, kbp
    /// and kar.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValid(global::std.cy* pointee)
    {
        return jyg(pointee, 0L);
    }

    /// <summary>
    /// The cast to object makes this a plain reference comparison, so any equality operator defined
    /// on DeviceGid is bypassed. The MapGid and InputVC checks below do the same.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValid(ref global::GuiClr.App.DeviceGid pointee)
    {
        return (object)pointee != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValid(ref global::GuiClr.App.MapGid pointee)
    {
        return (object)pointee != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNull(ref global::GuiClr.App.InputVC pointee)
    {
        return (object)pointee == null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValid(ref global::GuiClr.App.InputVC pointee)
    {
        return (object)pointee != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValid(global::std.awo* pointee)
    {
        return jzq(pointee, 0L);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValid(global::std.NativeObjectData* pointee)
    {
        return kbp(pointee, 0L);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValid(global::std.NativeDoorData* pointee)
    {
        return kar(pointee, 0L);
    }

    /// <summary>
    /// Passes the same address to joq, reinterpreted as a _Ref_count_base pointer. The bbk, bbl,
    /// bbm and bbn overloads differ only in parameter type.
    /// </summary>
    internal static unsafe void Destroy(global::std.bbc* c)
    {
        joq((global::std._Ref_count_base*)c);
    }

    internal static unsafe void Destroy(global::std.bbk* c)
    {
        joq((global::std._Ref_count_base*)c);
    }

    internal static unsafe void Destroy(global::std.bbl* c)
    {
        joq((global::std._Ref_count_base*)c);
    }

    internal static unsafe void Destroy(global::std.bbm* c)
    {
        joq((global::std._Ref_count_base*)c);
    }

    internal static unsafe void Destroy(global::std.bbn* c)
    {
        joq((global::std._Ref_count_base*)c);
    }

    /// <summary>
    /// Runs the teardown through jrv, then frees the 16-byte block only when bit 0 of flags is set.
    /// With flags 0 the memory stays allocated for the caller. The pointer is returned in both
    /// cases.
    /// </summary>
    internal static unsafe void* ScalarDeletingDestructor(global::std.rq* c, uint flags)
    {
        jrv(c);
        if ((flags & 1) != 0)
        {
            delete((void*)c, 16ul);
        }
        return c;
    }

    internal static unsafe void Destroy(global::boost.offset_separator* c)
    {
        kdq((global::std.bcm*)c);
    }

    internal static unsafe void Destroy(global::boost.bgf* c)
    {
        kek((global::boost.optional_detail.bgk*)c);
    }

    internal static unsafe void* ScalarDeletingDestructor(global::Owl.Formatter* c, uint flags)
    {
        jes((global::boost.bge*)c);
        if ((flags & 1) != 0)
        {
            delete((void*)c, 264ul);
        }
        return c;
    }

    internal static unsafe void Destroy(global::Owl.Formatter* c)
    {
        jes((global::boost.bge*)c);
    }

    /// <summary>
    /// With flags 1 this calls jff and then frees 144 bytes; with flags 0 it calls jff alone.
    /// </summary>
    internal static unsafe void* ScalarDeletingDestructor(global::boost.io.detail.bgn* c, uint flags)
    {
        jff(c);
        if ((flags & 1) != 0)
        {
            delete((void*)c, 144ul);
        }
        return c;
    }

    internal static unsafe void Destroy(global::boost.detail.bhu* c)
    {
        jph((global::boost.detail.sp_counted_base*)c);
    }

    /// <summary>
    /// The ISingleton checks compare with null directly, without the object cast that the
    /// GuiClr.App overloads use.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValid(ref global::Owl.ISingleton pointee)
    {
        return pointee != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNull(ref global::Owl.ISingleton pointee)
    {
        return pointee == null;
    }

    /// <summary>
    /// Hands the exception_ptr to __ExceptionPtrDestroy. Assign below copies _Rhs into c through
    /// __ExceptionPtrCopy and returns c, so assignments can chain.
    /// </summary>
    internal static unsafe void Destroy(global::std.exception_ptr* c)
    {
        __ExceptionPtrDestroy((void*)c);
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::std.exception_ptr* Assign(global::std.exception_ptr* c, global::std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)c, (void*)_Rhs);
        return c;
    }

    /// <summary>
    /// The count is in wide characters, so it is doubled to bytes: 10 chars moves 20 bytes. memmove
    /// permits the source and destination ranges to overlap.
    /// </summary>
    internal static unsafe char* wmemmove(char* _Dest, char* _Source, ulong _Count)
    {
        return (char*)memmove((void*)_Dest, (void*)_Source, _Count * 2ul);
    }

    internal static long MaxStreamSize()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Placement form: the size is ignored and the given address is returned unchanged, so nothing
    /// is allocated.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Has an empty body, so this container base keeps no iterator list to orphan.
    /// </summary>
    internal static unsafe void OrphanAll(global::std._Container_base0* _Mycont)
    {
    }

    /// <summary>
    /// Zeroes the first 8 bytes of c and ignores other entirely. The assigned container takes
    /// nothing from the source.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::std._Container_base12* Assign(global::std._Container_base12* c, global::std._Container_base12* other)
    {
        *(long*)c = 0;
        return c;
    }

    /// <summary>
    /// Copies the parent's first 8-byte field into the iterator's first field. With a null parent
    /// the iterator is left untouched.
    /// </summary>
    internal static unsafe void Adopt(global::std._Iterator_base12* c, global::std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)c = *(long*)_Parent;
        }
    }

    /// <summary>
    /// The count passes through with no overflow test; CheckedLength below behaves the same way.
    /// </summary>
    internal static ulong CheckedCount(ulong _Count)
    {
        return _Count;
    }

    internal static unsafe void* AllocateDefault(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    internal static ulong CheckedLength(ulong _Len)
    {
        return _Len;
    }

    /// <summary>
    /// Calls jje with a zero argument. AppendChar below calls jji and returns c, so appends can
    /// chain.
    /// </summary>
    internal static unsafe void Reset(global::std.cd* c)
    {
        jje(c, 0ul);
    }

    internal static unsafe global::std.cd* AppendChar(global::std.cd* c, sbyte _Ch)
    {
        jji(c, _Ch);
        return c;
    }

    /// <summary>
    /// Empty: these buffer unions need no teardown here. The same holds for the other empty Destroy
    /// and DestroyPointer overloads.
    /// </summary>
    internal static unsafe void Destroy(global::std.ui._Bxty* _Myptr)
    {
    }

    /// <summary>
    /// Each GetValue, GetAllocator and const variant returns the address it was given,
    /// reinterpreted as the requested type. The value and the allocator therefore share the start
    /// of the object.
    /// </summary>
    internal static unsafe global::std.ui* GetValue(global::std.ua* c)
    {
        return (global::std.ui*)c;
    }

    internal static unsafe void Destroy(global::std.uj._Bxty* _Myptr)
    {
    }

    internal static unsafe global::std.st* InitAllocator(global::std.st* c, global::std.st* _Al)
    {
        return c;
    }

    internal static unsafe global::std.uj* GetValue(global::std.ub* c)
    {
        return (global::std.uj*)c;
    }

    internal static unsafe global::std.uj* GetValueConst(global::std.ub* c)
    {
        return (global::std.uj*)c;
    }

    internal static unsafe global::std.st* GetAllocator(global::std.ub* c)
    {
        return (global::std.st*)c;
    }

    internal static unsafe global::std.st* GetAllocatorConst(global::std.ub* c)
    {
        return (global::std.st*)c;
    }

    internal static unsafe void Destroy(global::std.ub* c)
    {
    }

    /// <summary>
    /// Reports long.MaxValue for the byte string, while the MaxSize overload for std.st reports
    /// ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxSize(global::std.cd* c)
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Returns the pointer to the larger value and prefers the left one on a tie: for 5 and 5 it
    /// returns _Left.
    /// </summary>
    internal static unsafe ulong* Max(ulong* _Left, ulong* _Right)
    {
        return (*_Left >= *_Right) ? _Left : _Right;
    }

    internal static unsafe sbyte* Allocate(global::std.st* c, ulong _Count)
    {
        if (_Count >= 4096ul)
        {
            return (sbyte*)jlo(_Count);
        }
        if (_Count != 0ul)
        {
            return (sbyte*)@new(_Count);
        }
        return null;
    }

    /// <summary>
    /// The byte count equals the element count here. The char overload below doubles the count
    /// before calling jkw.
    /// </summary>
    internal static unsafe void Deallocate(global::std.st* allocator, sbyte* _Ptr, ulong _Count)
    {
        jkw((void*)_Ptr, _Count);
    }

    internal static unsafe global::std.ui* GetValue(global::std.ue* c)
    {
        return (global::std.ui*)c;
    }

    internal static unsafe global::std.ui* GetValueConst(global::std.ua* c)
    {
        return (global::std.ui*)c;
    }

    internal static unsafe global::std.xx* GetAllocator(global::std.ua* c)
    {
        return (global::std.xx*)c;
    }

    internal static unsafe void Destroy(global::std.ua* c)
    {
    }

    internal static unsafe global::std.uj* GetValue(global::std.uf* c)
    {
        return (global::std.uj*)c;
    }

    internal static unsafe global::std.uj* GetValueConst(global::std.uf* c)
    {
        return (global::std.uj*)c;
    }

    internal static unsafe global::std.st* GetAllocator(global::std.uf* c)
    {
        return (global::std.st*)c;
    }

    internal static unsafe global::std.st* GetAllocatorConst(global::std.uf* c)
    {
        return (global::std.st*)c;
    }

    internal static unsafe ulong MaxSize(global::std.st* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Frees a wide-char buffer. _Count is in chars, so 50 chars passes 100 bytes to jkw, matching
    /// the doubled size the char Allocate requested.
    /// </summary>
    internal static unsafe void Deallocate(global::std.xx* c, char* _Ptr, ulong _Count)
    {
        jkw((void*)_Ptr, _Count * 2ul);
    }

    internal static unsafe void AssignChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Doubles the count to bytes just as wmemmove does, so memmove handles any overlap.
    /// </summary>
    internal static unsafe char* MoveChars(char* _First1, char* _First2, ulong _Count)
    {
        return (char*)memmove((void*)_First1, (void*)_First2, _Count * 2ul);
    }

    internal static unsafe global::std.ui* GetValueConst(global::std.ue* c)
    {
        return (global::std.ui*)c;
    }

    internal static unsafe global::std.xx* GetAllocator(global::std.ue* c)
    {
        return (global::std.xx*)c;
    }

    /// <summary>
    /// Returns the pointer to the smaller value. On a tie the left one wins, because the test is
    /// *_Right &gt;= *_Left.
    /// </summary>
    internal static unsafe ulong* Min(ulong* _Left, ulong* _Right)
    {
        return (*_Right >= *_Left) ? _Left : _Right;
    }

    /// <summary>
    /// Pointers here are plain, so unwrapping returns the argument. The Forward, MoveRef and
    /// SelectOnCopy overloads likewise return what they receive.
    /// </summary>
    internal static unsafe sbyte* Unfancy(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe global::std.st* Forward(global::std.st* c)
    {
        return c;
    }

    internal static unsafe global::std.cd* Forward(global::std.cd* c)
    {
        return c;
    }

    internal static unsafe char* Unfancy(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe char** Forward(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyPointer(global::std.xx* allocator, char** _Ptr)
    {
    }

    internal static unsafe sbyte** Forward(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyPointer(global::std.st* allocator, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Copies the 8-byte pointer value from _Right into _Ptr and does not use the allocator. The
    /// char overload further down does the same.
    /// </summary>
    internal static unsafe void ConstructPointer(global::std.st* allocator, sbyte** _Ptr, sbyte** _Right)
    {
        *(long*)_Ptr = *(long*)_Right;
    }

    internal static unsafe global::std.uj* Forward(global::std.uj* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same size rule as the byte allocator above, but takes a raw byte count and returns void*.
    /// </summary>
    internal static unsafe void* Allocate(ulong _Bytes)
    {
        if (_Bytes >= 4096)
        {
            return jlo(_Bytes);
        }
        if (_Bytes != 0)
        {
            return @new(_Bytes);
        }
        return null;
    }

    /// <summary>
    /// One less than long.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxSize(global::std.ce* c)
    {
        return 9223372036854775806ul;
    }

    internal static unsafe char* Allocate(global::std.xx* c, ulong _Count)
    {
        ulong byteCount = _Count * 2ul;
        if (long.MaxValue < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096ul)
        {
            return (char*)((byteCount != 0ul) ? @new(byteCount) : null);
        }
        return (char*)jlo(byteCount);
    }

    internal static unsafe global::std.xx* SelectOnCopy(global::std.xx* c)
    {
        return c;
    }

    internal static unsafe global::std.st* SelectOnCopy(global::std.st* c)
    {
        return c;
    }

    internal static unsafe global::std.ui._Bxty* AddressOf(global::std.ui._Bxty* c)
    {
        return c;
    }

    internal static unsafe ulong MaxSize(global::std.xx* allocator)
    {
        return long.MaxValue;
    }

    internal static unsafe global::std.xx* GetAllocatorConst(global::std.ua* c)
    {
        return (global::std.xx*)c;
    }

    internal static unsafe global::std.uj._Bxty* AddressOf(global::std.uj._Bxty* c)
    {
        return c;
    }

    internal static unsafe global::std.xx* GetAllocatorConst(global::std.ue* c)
    {
        return (global::std.xx*)c;
    }

    internal static unsafe global::std.st* MoveRef(global::std.st* c)
    {
        return c;
    }

    internal static unsafe void ConstructPointer(global::std.xx* allocator, char** _Ptr, char** _Right)
    {
        *(long*)_Ptr = *(long*)_Right;
    }

    internal static unsafe sbyte** MoveRef(sbyte** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Doubles a char count to bytes and saturates: 7 gives 14, while any count above long.MaxValue
    /// gives ulong.MaxValue instead of a wrapped product.
    /// </summary>
    internal static ulong GetCharBytes(ulong _Count)
    {
        ulong r = _Count * 2ul;
        return (long.MaxValue < _Count) ? ulong.MaxValue : r;
    }

    internal static unsafe char** MoveRef(char** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Each of the three initializers stores a jwj or jwk result in its own static field. None
    /// reads another's result.
    /// </summary>
    internal static unsafe void InitializeFirstCategory()
    {
        global::Module1.guz = jwj();
    }

    internal static unsafe void InitializeSecondCategory()
    {
        global::Module1.guv = jwj();
    }

    internal static unsafe void InitializeThirdCategory()
    {
        global::Module1.gux = jwk();
    }

    /// <summary>
    /// Always throws. The exception carries both the error that first stopped the module load and
    /// the one raised while cleaning up after it; nestedException may be null.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(global::System.Exception innerException, global::System.Exception nestedException)
    {
        throw new global::b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws; the overload below also keeps the underlying exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new global::b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, global::System.Exception innerException)
    {
        throw new global::b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to the shared uninitializer list. RegisterUnloadEvents uses this to hook
    /// OnDomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(global::System.EventHandler handler)
    {
        global::b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Compares the stored DllMain reason with 1. Under the Windows reason codes, 0 (process
    /// detach) and 1 (process attach) give false, while thread attach and detach give true.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return global::Module1.__scrt_native_dllmain_reason > 1u;
    }

    /// <summary>
    /// Returns 0 for every cookie without reading it.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        global::System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when jmb holds and gvi is unset, or when jmc holds, gvo is unset and the native startup
    /// state is still uninitialized. OnDomainExit clears gvi and gvo, so this can report true again
    /// after it runs.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Security.SecuritySafeCritical]
    internal static bool NeedsInitialization()
    {
        return (jmb() && !global::Module1.gvi) || (jmc() && !global::Module1.gvo && global::Module1.__scrt_current_native_startup_state == global::__scrt_native_startup_state.uninitialized);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetInitializedFlag()
    {
        return global::Module1.gvg;
    }

    internal static void ResetErrorCount()
    {
        global::Module1.ErrorCount = 0;
    }

    /// <summary>
    /// PendingCount is the guard that OnDomainUnload swaps to 1. Setting it back to 0 lets a later
    /// unload run its cleanup again.
    /// </summary>
    internal static void ResetPendingCount()
    {
        global::Module1.PendingCount = 0;
    }

    internal static void ResetCancelled()
    {
        global::Module1.IsCancelled = false;
    }

    /// <summary>
    /// Each of the four progress fields is reset on its own, to NotStarted.
    /// </summary>
    internal static void ResetProgressPending()
    {
        global::Module1.ProgressPending = global::b.Progress.NotStarted;
    }

    internal static void ResetProgressCurrent()
    {
        global::Module1.ProgressCurrent = global::b.Progress.NotStarted;
    }

    internal static void ResetProgressBackup()
    {
        global::Module1.ProgressBackup = global::b.Progress.NotStarted;
    }

    internal static void ResetProgressSaved()
    {
        global::Module1.ProgressSaved = global::b.Progress.NotStarted;
    }

    /// <summary>
    /// The handle string is replaced before each step. If jmf throws, InitializeLanguageSupport
    /// reports this step's message.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe void InitializeDefaultDomain(global::b.LanguageSupport* pLanguageSupport)
    {
        SetHandleString((bir*)pLanguageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        global::Module1.jmf();
    }

    /// <summary>
    /// Sets this step's failure message, then registers OnDomainUnload to run at module
    /// uninitialization.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(global::b.LanguageSupport* pLanguageSupport)
    {
        SetHandleString((bir*)pLanguageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(OnDomainUnload);
    }

    [global::System.Security.SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and clears gvi. Only when gvl is set does it also run _cexit, reset
    /// the native startup state to uninitialized and clear gvl. gvo is cleared in every case, and
    /// the result is always 0.
    /// </summary>
    [global::System.Security.SecurityCritical]
    internal static unsafe int OnDomainExit(void* cookie)
    {
        _exit_callback();
        global::Module1.gvi = false;
        if (global::Module1.gvl)
        {
            _cexit();
            global::Module1.__scrt_current_native_startup_state = global::__scrt_native_startup_state.uninitialized;
            global::Module1.gvl = false;
        }
        global::Module1.gvo = false;
        return 0;
    }

    /// <summary>
    /// Runs only when ErrorCount is nonzero, and the exchange on PendingCount lets just the first
    /// such call through, because later calls read back 1. It then decrements gvj, runs the app
    /// exit callback, and calls jmw only if the decrement reached zero.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    [global::System.Security.SecurityCritical]
    internal static void OnDomainUnload(object sender, global::System.EventArgs e)
    {
        if (global::Module1.ErrorCount != 0 && global::System.Threading.Interlocked.Exchange(ref global::Module1.PendingCount, 1) == 0)
        {
            bool r = global::System.Threading.Interlocked.Decrement(ref global::Module1.gvj) == 0;
            global::Module1.RunAppExitCallback();
            if (r)
            {
                global::Module1.jmw();
            }
        }
    }

    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Cleanup(global::b.LanguageSupport* pLanguageSupport, global::System.Exception innerException)
    {
        try
        {
            // This decrement balances the increment made in InitializeLanguageSupport. Capturing
            // the zero test before the callback ties it to this call's own decrement.
            bool y = global::System.Threading.Interlocked.Decrement(ref global::Module1.gvj) == 0;
            RunAppExitCallback();
            if (y)
            {
                jmw();
            }
        }
        catch (global::System.Exception nestedException)
        {
            // A failure during cleanup is wrapped together with the original error, so neither is
            // lost. The untyped catch below covers thrown objects that are not System.Exception.
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Gives the language-support block its GCHandle slot. This must run before any SetHandleString
    /// or GetHandleString on the block, and DestroyLanguageSupport frees the slot afterwards.
    /// </summary>
    [global::System.Security.SecurityCritical]
    internal static unsafe global::b.LanguageSupport* ConstructLanguageSupport(global::b.LanguageSupport* pLanguageSupport)
    {
        AllocHandle((bir*)pLanguageSupport);
        return pLanguageSupport;
    }

    [global::System.Security.SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(global::b.LanguageSupport* pLanguageSupport)
    {
        FreeHandle((bir*)pLanguageSupport);
    }

    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void InitializeLanguageSupport(global::b.LanguageSupport* pLanguageSupport)
    {
        // incr records whether gvj was actually incremented, so Cleanup only ever undoes an
        // increment that happened.
        bool incr = false;
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleString((bir*)pLanguageSupport, "The C++ module failed to load.\n");
            global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with the work in finally keeps the increment and the incr flag from
            // being separated by an asynchronous abort. Finally blocks of a prepared constrained
            // region run without interruption.
            try
            {
            }
            finally
            {
                global::System.Threading.Interlocked.Increment(ref global::Module1.gvj);
                incr = true;
            }
            // If jmt throws, whatever message the last SetHandleString stored becomes the
            // ModuleLoadException text.
            jmt(pLanguageSupport);
        }
        catch (global::System.Exception innerException)
        {
            if (incr)
            {
                Cleanup(pLanguageSupport, innerException);
            }
            // Always throws, after undoing the counter when incr shows it was raised.
            ThrowModuleLoadException(GetHandleString((bir*)pLanguageSupport), innerException);
        }
        catch
        {
            if (incr)
            {
                Cleanup(pLanguageSupport, null);
            }
            ThrowModuleLoadException(GetHandleString((bir*)pLanguageSupport), null);
        }
    }

    /// <summary>
    /// The first 8 bytes at c hold a GCHandle as an integer. This turns that integer back into a
    /// handle and returns the handle's target as a string.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe string GetHandleString(bir* c)
    {
        nint value = new global::System.IntPtr(*(long*)c);
        global::System.Runtime.InteropServices.GCHandle byRef = (global::System.Runtime.InteropServices.GCHandle)value;
        return (string)byRef.Target;
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe bir* SetHandleString(bir* c, string t)
    {
        nint value = new global::System.IntPtr(*(long*)c);
        global::System.Runtime.InteropServices.GCHandle byRef = (global::System.Runtime.InteropServices.GCHandle)value;
        byRef.Target = t;
        return c;
    }

    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bir* c)
    {
        nint value = new global::System.IntPtr(*(long*)c);
        global::System.Runtime.InteropServices.GCHandle byRef = (global::System.Runtime.InteropServices.GCHandle)value;
        byRef.Free();
        *(long*)c = 0L;
    }

    [global::System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bir* AllocHandle(bir* c)
    {
        // Allocates a handle with no target yet and stores its integer value in the first 8 bytes
        // of c for the other handle helpers.
        global::System.IntPtr value = (nint)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)c = (long)value;
        return c;
    }

    /// <summary>
    /// Widens the int count to ulong and forwards to the other __ehvec_dtor overload with the same
    /// pointer, element size and destructor.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Rebuilds a GCHandle from ActiveHandle and returns it boxed; returns null when ActiveHandle
    /// is 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe global::System.ValueType GetLockHandle()
    {
        if (global::Module1.ActiveHandle != 0L)
        {
            nint value = new global::System.IntPtr(global::Module1.ActiveHandle);
            return (global::System.ValueType)global::System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
        }
        return null;
    }

    /// <summary>
    /// Clears ActiveHandle before passing the new object to jnj.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void ResetLock(object value)
    {
        global::Module1.ActiveHandle = 0L;
        Module1.jnj(value);
    }

    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        return jnk() != null;
    }

    /// <summary>
    /// ActiveFlags counts users of the lock. When no lock exists, a fresh object is installed and
    /// the count restarts at 0 before the increment, so the first user leaves it at 1.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static void AcquireLockReference()
    {
        if (!global::Module1.IsLockCreated())
        {
            global::Module1.ResetLock(new object());
            global::Module1.ActiveFlags = 0;
        }
        global::Module1.ActiveFlags++;
    }

    /// <summary>
    /// Decrements the count and calls jnl when it reaches 0. Each AcquireLockReference needs
    /// exactly one matching release.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static void ReleaseLockReference()
    {
        global::Module1.ActiveFlags = global::Module1.ActiveFlags + -1;
        if (global::Module1.ActiveFlags == 0)
        {
            jnl();
        }
    }

    /// <summary>
    /// Enter and Exit use the object returned by jnk, so both need the lock to exist. The Try
    /// variants check that first.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static void EnterLock()
    {
        global::System.Threading.Monitor.Enter(jnk());
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static void ExitLock()
    {
        global::System.Threading.Monitor.Exit(jnk());
    }

    /// <summary>
    /// Enters only when the lock exists and returns whether it did, so the caller knows whether a
    /// matching exit is due.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Security.SecurityCritical]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (global::Module1.IsLockCreated())
        {
            global::Module1.EnterLock();
            result = true;
        }
        return result;
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Security.SecurityCritical]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (global::Module1.IsLockCreated())
        {
            global::Module1.ExitLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Always takes a reference, then reports whether the lock now exists.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    [global::System.Security.SecurityCritical]
    internal static bool InitializeLock()
    {
        global::Module1.AcquireLockReference();
        return global::Module1.IsLockCreated();
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static void ReleaseLock()
    {
        ReleaseLockReference();
    }

    /// <summary>
    /// Takes a lock reference, then allocates 256 bytes for the exit list: 32 entries of 8-byte
    /// function pointers. Begin and end both start at the encoded block, which marks the list
    /// empty, and gxq records the capacity of 32. Returns 1 only when the lock exists, otherwise 0.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (global::Module1.InitializeLock())
        {
            global::System.IntPtr pidlGlobal = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            global::Module1.gxp = (delegate*<void>*)EncodePointer(pidlGlobal.ToPointer());
            global::Module1.gxt = global::Module1.gxp;
            global::Module1.gxq = 32uL;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the per-domain exit list, but returns 1 even when InitializeLock reports no
    /// lock.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (global::Module1.InitializeLock())
        {
            global::System.IntPtr pidlGlobal = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            global::Module1.__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(pidlGlobal.ToPointer());
            global::Module1.__onexitend_app_domain = global::Module1.__onexitbegin_app_domain;
            global::Module1.__exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    /// <summary>
    /// Pops nodes from the list headed by gyt until it is empty. Each node's next pointer sits in
    /// its first 8 bytes and is read into gyt before the node goes to jnw and its 16 bytes are
    /// freed. That order keeps the walk from reading freed memory. The argument is not used.
    /// </summary>
    internal static unsafe void TidyFacets(global::std._Fac_tidy_reg_t* _Fac_d_e)
    {
        if (global::Module1.gyt != null)
        {
            do
            {
                global::std._Fac_node* node = global::Module1.gyt;
                global::Module1.gyt = *(global::std._Fac_node**)global::Module1.gyt;
                jnw(node);
                delete((void*)node, 16ul);
            }
            while (global::Module1.gyt != null);
        }
    }

    /// <summary>
    /// Applies the same per-node teardown that TidyFacets uses, with freeing controlled by bit 0 of
    /// flags.
    /// </summary>
    internal static unsafe void* ScalarDeletingDestructor(global::std._Fac_node* c, uint flags)
    {
        jnw(c);
        if ((flags & 1) != 0)
        {
            delete((void*)c, 16ul);
        }
        return c;
    }

    /// <summary>
    /// Registers joa with _atexit_m, so it runs when the module's exit list is processed.
    /// </summary>
    internal static unsafe void RegisterFacetCleanup()
    {
        _atexit_m((delegate*<void>)(&joa));
    }

    /// <summary>
    /// Returns the handle of the module that declares ThisModule; ResolveMethodPointer resolves
    /// tokens against it.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static global::System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(global::b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata token. The token is resolved to a method in this
    /// module, and that method's entry point is returned as a function pointer.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        global::System.RuntimeMethodHandle runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken);
        global::System.IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
namespace Owl
{
}
namespace Owl
{
}
namespace Owl
{
}
namespace Owl
{
}
namespace EagleClr
{
}
namespace msclr
{
}
