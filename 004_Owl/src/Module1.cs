/*
 * Runtime support for a mixed native and managed module. It holds pointer pass-through helpers and
 * error-category initialisers. Its load and unload logic counts module registrations in fto, runs
 * the app exit callback when an AppDomain unloads, and keeps a per-stage load-failure message in a
 * GC handle stored inside a native structure. It also builds exit-callback tables, keeps a
 * depth-counted lock scope around a shared lock object, and frees facet node lists.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using b;
using std;

internal partial class Module1
{
	internal static unsafe yc* AsYieldContext(vh* c)
	{
		return (yc*)c;
	}

	internal static unsafe ua* PassThroughUa(ua* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 8-byte pointer stored at c into _Ptr; the first argument is not used.
	/// </summary>
	internal static unsafe void CopyPointerValue(yc* __unnamed000, char** _Ptr, char** c)
	{
		*(long*)_Ptr = *(long*)c;
	}

	internal static unsafe sbyte** PassThroughSbytePointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static ulong SaturatingMultiplyByTwo(ulong _Count)
	{
		ulong product = _Count * 2;
		ulong result;
		// Saturates counts whose double would overflow 64 bits; e.g. 5 gives 10, but 2^63 gives
		// ulong.MaxValue.
		if (long.MaxValue >= _Count)
		{
			result = product;
		}
		else
		{
			result = ulong.MaxValue;
		}
		return result;
	}

	internal static unsafe char** PassThroughCharPointer(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void InitSystemCategory()
	{
		ftd = GetSystemErrorCategory();
	}

	internal static unsafe void InitSystemCategoryAlt()
	{
		fsz = GetSystemErrorCategory();
	}

	internal static unsafe void InitGenericCategory()
	{
		ftb = GetGenericErrorCategory();
	}

	internal static void ThrowNestedHandlerFailure(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowLoadFailure(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowLoadFailureWithInner(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		int result;
		// Reason values above 1 report true; 0 and 1 report false.
		if (__scrt_native_dllmain_reason > 1u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunShutdown()
	{
		int result;
		// True when hbm() holds and ftn is clear, or when hbn() holds, ftt is clear and native
		// startup is still uninitialized.
		if ((hbm() && !ftn) || (hbn() && !ftt && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_state_uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized2()
	{
		return ftl;
	}

	internal static void ResetRegistrationCount()
	{
		ftp = 0;
	}

	internal static void ResetExitSignal()
	{
		StartupState = 0;
	}

	internal static void ResetUnloading()
	{
		IsInitialized = false;
	}

	internal static void ResetInitProgress()
	{
		ExitProgress = Progress.Default;
	}

	internal static void ResetStartupProgress()
	{
		InitProgress = Progress.Default;
	}

	internal static void ResetFinalProgress()
	{
		CleanupProgress = Progress.Default;
	}

	internal static void ResetShutdownProgress()
	{
		ShutdownProgress = Progress.Default;
	}

	[SecuritySafeCritical]
	internal static unsafe void OnDefaultAppDomainInitFailed(LanguageSupport* c)
	{
		// The message is stored before the next step so that, if that step throws, the load error
		// raised in RegisterNativeModule names this stage.
		WriteHandleString((bry*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		hbq();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(LanguageSupport* c)
	{
		// As above, the stage message is written before the handler is registered.
		WriteHandleString((bry*)c, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(OnAppDomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int OnProcessExit(void* cookie)
	{
		// The exit callback always runs; _cexit and the reset of native startup state happen only
		// when ftq is set, and ftn and ftt are cleared either way. Always returns 0.
		_exit_callback();
		ftn = false;
		if (ftq)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_state_uninitialized;
			ftq = false;
		}
		ftt = false;
		return 0;
	}

	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object sender, EventArgs e)
	{
		// StartupState is a once-only latch: Interlocked.Exchange lets only the first unload with
		// registrations through, and hch() runs only if this drops the last count in fto.
		if (ftp != 0 && Interlocked.Exchange(ref StartupState, 1) == 0)
		{
			bool lastReference = Interlocked.Decrement(ref fto) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				hch();
			}
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void ReleaseOnFailure(LanguageSupport* c, Exception innerException)
	{
		try
		{
			// Undoes the increment taken in RegisterNativeModule; an exception here is rethrown
			// wrapped together with the original load failure.
			bool lastReference = Interlocked.Decrement(ref fto) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				hch();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedHandlerFailure(innerException, ex);
		}
	}

	[SecurityCritical]
	internal static unsafe LanguageSupport* CreateNativeHandle(LanguageSupport* c)
	{
		AllocHandle((bry*)c);
		return c;
	}

	[SecurityCritical]
	internal static unsafe void FreeNativeHandle(LanguageSupport* c)
	{
		FreeHandle((bry*)c);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void RegisterNativeModule(LanguageSupport* c)
	{
		bool incremented = false;
		// The increment sits in the finally of an empty try because finally blocks are not cut
		// short by thread aborts, keeping fto and incremented in step.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			WriteHandleString((bry*)c, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref fto);
				incremented = true;
			}
			hce(c);
		}
		catch (Exception ex)
		{
			// The count is rolled back only if it was taken; the error text is whichever stage
			// message was written to the handle last.
			if (incremented)
			{
				ReleaseOnFailure(c, ex);
			}
			ThrowLoadFailureWithInner(ReadHandleString((bry*)c), ex);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string ReadHandleString(bry* c)
	{
		// The structure's first 8 bytes hold a GCHandle as a raw integer, and the stage message is
		// that handle's target.
		IntPtr intPtr = new IntPtr(*(long*)((IntPtr*)c));
		GCHandle value = (GCHandle)intPtr;
		return (string)value.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe bry* WriteHandleString(bry* c, string t)
	{
		IntPtr intPtr = new IntPtr(*(long*)((IntPtr*)c));
		GCHandle value = (GCHandle)intPtr;
		value.Target = t;
		return c;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(bry* c)
	{
		IntPtr intPtr = new IntPtr(*(long*)((IntPtr*)c));
		GCHandle value = (GCHandle)intPtr;
		// The slot is zeroed after the handle is freed.
		value.Free();
		*(long*)((IntPtr*)c) = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe bry* AllocHandle(bry* c)
	{
		// Creates an empty handle and writes it into the first 8 bytes; WriteHandleString and
		// ReadHandleString use it until FreeHandle.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)((IntPtr*)c) = (long)intPtr.ToPointer();
		return c;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetFlsValue()
	{
		// ExitTableHandle holds a GCHandle as a raw pointer; when it is null the result is null.
		if (ExitTableHandle != null)
		{
			IntPtr ptr = new IntPtr(ExitTableHandle);
			return (ValueType)GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetFlsValue(object value)
	{
		ExitTableHandle = null;
		hcu(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasFlsValue()
	{
		int result;
		if (hcv() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLockScope()
	{
		// The first entry creates the lock object and resets the depth; every entry increments it,
		// and ExitLockScope calls hcw() when the depth returns to zero. E.g. two nested entries
		// need two exits.
		if (!HasFlsValue())
		{
			SetFlsValue(new object());
			ExitTableCount = 0;
		}
		ExitTableCount++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLockScope()
	{
		ExitTableCount--;
		if (ExitTableCount == 0)
		{
			hcw();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterMonitor()
	{
		Monitor.Enter(hcv());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitMonitor()
	{
		Monitor.Exit(hcv());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterMonitor()
	{
		bool result = false;
		// The monitor is entered only when a lock object exists; the result says whether it was.
		if (HasFlsValue())
		{
			EnterMonitor();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitMonitor()
	{
		bool result = false;
		if (HasFlsValue())
		{
			ExitMonitor();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterFlsScope()
	{
		EnterLockScope();
		return HasFlsValue();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitFlsScope()
	{
		ExitLockScope();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		// 256 bytes give 32 pointer slots of 8 bytes; begin and end both get the encoded start, so
		// the list begins empty, and 32 is recorded as capacity. Returns 1 only if scope entry
		// succeeded.
		bool expected = true;
		int result = 0;
		if (EnterFlsScope() == expected)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			fvx = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			fwb = fvx;
			fvy = 32uL;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool expected = true;
		// Same setup for the AppDomain exit list, but this one reports 1 even when scope entry
		// fails.
		if (EnterFlsScope() == expected)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	internal static unsafe void TidyFacetRegistrations(_Fac_tidy_reg_t* c)
	{
		// Repeatedly unlinks the head of the fxb list by following the link in its first 8 bytes,
		// passes the node to hdh and frees its 16 bytes, until the list is empty.
		if (fxb != null)
		{
			do
			{
				_Fac_node* ptr = fxb;
				fxb = *(_Fac_node**)fxb;
				hdh(ptr);
				delete(ptr, 16uL);
			}
			while (fxb != null);
		}
	}

	internal static unsafe void* DestroyFacetNode(_Fac_node* c, uint flags)
	{
		hdh(c);
		// Bit 0 of flags also frees the node's 16 bytes; otherwise only hdh runs.
		if ((flags & 1) != 0)
		{
			delete(c, 16uL);
		}
		return c;
	}

	internal static unsafe void RegisterAtExitTidy()
	{
		// Registers hdl to run at module exit.
		_atexit_m((delegate*<void>)(&hdl));
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// The pointer value is treated as a metadata method token, resolved in this module and
		// turned into a callable function pointer.
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
