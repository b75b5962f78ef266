/*
 * Converts native event-type codes into the managed event enum, and supplies small helpers around
 * handler delegates and references. The Is*Set and Is*Null methods test a caller's variable
 * through ref, and the Clear* methods null it in place. The Wrap* and PairAsyncCancel methods bind
 * a handler to an extra argument or a cancel action and return a delegate taken from the binding
 * object. Each Begin*Invoke method builds a proxy from a handler, a Control and raw pointer
 * arguments, then starts it.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

internal partial class Module1
{
	internal static EventTypeEnum ToEventTypeEnum(EventType_t cmnSysType)
	{
		// The cast makes the cases compare raw numeric values, so any code not listed, including
		// values with no named enum member, falls through to UNKNOWN.
		switch ((int) cmnSysType)
		{
			// Two distinct codes share the anomaly result.
			case 0x3032:
			case 0x3037:
			{
				return EventTypeEnum.EVENT_TYPE_ANOMALY;
			}

			case 0x303C:
			{
				return EventTypeEnum.EVENT_TYPE_FACE_MATCH;
			}

			case 0x3039:
			{
				return EventTypeEnum.EVENT_TYPE_CLASSIFIED_OBJECT_ANOMALY;
			}

			case 0x3028:
			{
				return EventTypeEnum.EVENT_TYPE_ANALYTIC;
			}

			case 0x300E:
			{
				return EventTypeEnum.EVENT_TYPE_MOTION;
			}

			case 0x300B:
			{
				return EventTypeEnum.EVENT_TYPE_LPR_MATCH;
			}

			case 0x303E:
			{
				return EventTypeEnum.EVENT_TYPE_FACET;
			}

			case 0x304A:
			{
				return EventTypeEnum.EVENT_TYPE_OBJECT_DESCRIPTION;
			}

			// Seven different codes all collapse to EVENT_TYPE_END, so callers cannot tell them
			// apart after conversion.
			case 0x3033:
			case 0x3029:
			case 0x300F:
			case 0x3038:
			case 0x303A:
			case 0x303D:
			case 0x303F:
			{
				return EventTypeEnum.EVENT_TYPE_END;
			}

			default:
			{
				return EventTypeEnum.EVENT_TYPE_UNKNOWN;
			}
		}
	}

	internal static bool IsFavouriteHandlerSet(ref FavouriteHandler pointee)
	{
		// ReferenceEquals tests the reference itself and ignores any == overload on the delegate
		// type; this method and IsFavouriteHandlerNull are exact complements.
		return !ReferenceEquals(pointee, null);
	}

	internal static bool IsFavouriteHandlerNull(ref FavouriteHandler pointee)
	{
		return ReferenceEquals(pointee, null);
	}

	internal static bool IsWindowsFormsHostFocusError(Exception e)
	{
		string stackTrace = e.StackTrace;
		// All three tests must hold; && stops at the first false one, so the stack trace is
		// searched only for an ArgumentException whose Source matches, and the static Equals gives
		// false rather than throwing when Source is null.
		return e is ArgumentException
		       && Equals(e.Source, "System.Windows.Forms")
		       && stackTrace.IndexOf("System.Windows.Forms.Integration.WindowsFormsHost.RestoreFocusedChild") >= 0;
	}

	internal static DataStoreAuthenticationHandler1 WrapAuthenticationHandler(DataStoreAuthenticationHandler2 dlg, DataStoreAuthenticationHandler addedArg)
	{
		// The returned delegate belongs to the new binding object, which holds both dlg and
		// addedArg.
		return new EagleClr.BoundAuthenticationHandler(dlg, addedArg).WrappedDelegate;
	}

	internal static Action WrapImportProxyPath(ImportProxyPathHandler dlg, string addedArg)
	{
		return new EagleClr.BoundImportProxyPathAction(dlg, addedArg).WrappedDelegate;
	}

	internal static Tuple<EagleClr.IAsyncOperation, DataStoreAuthenticationHandler1> PairAsyncCancel(DataStoreAuthenticationHandler1 dlg, Action cancelAction)
	{
		// The operation and the delegate in the returned pair come from this one instance, so they
		// stay linked to each other.
		EagleClr.CancellableAuthenticationOperation operation = new EagleClr.CancellableAuthenticationOperation(dlg, cancelAction);
		return new Tuple<EagleClr.IAsyncOperation, DataStoreAuthenticationHandler1>(operation, operation.WrappedDelegate);
	}

	internal static void BeginExtractionInvoke(ExtractionHandler pDelegate, Control pSynchronizationObject, bool useSmartQueueing)
	{
		EagleClr.InvokeProxyBase proxy = new EagleClr.ExtractionInvokeProxy(pDelegate, pSynchronizationObject);
		// The flag only selects which of the two start methods on InvokeProxyBase is called.
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	internal static void ClearExtractionHandler(ref ExtractionHandler pointee)
	{
		// Assigning through ref nulls the caller's own variable, not a local copy.
		pointee = null;
	}

	internal static unsafe void BeginAuthenticationInvoke(DataStoreAuthenticationHandler1 pDelegate, Control pSynchronizationObject, NativeLayouts.DataStoreAuthenticationInfo* param1, bool useSmartQueueing)
	{
		// The pointer itself is handed to the proxy, not the data it points to.
		EagleClr.InvokeProxyBase proxy = new EagleClr.AuthenticationInvokeProxy(pDelegate, pSynchronizationObject, param1);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	internal static void ClearAuthenticationHandler(ref DataStoreAuthenticationHandler1 pointee)
	{
		pointee = null;
	}

	internal static bool IsDirectoryViewSet(ref DirectoryViewVC pointee)
	{
		return !ReferenceEquals(pointee, null);
	}

	internal static bool IsIotaSet(ref GuiClr.Iotas.Iota pointee)
	{
		return !ReferenceEquals(pointee, null);
	}

	internal static bool IsIotaHandlerSet(ref IotaHandler pointee)
	{
		return !ReferenceEquals(pointee, null);
	}

	internal static bool IsIotaHandlerNull(ref IotaHandler pointee)
	{
		return ReferenceEquals(pointee, null);
	}

	internal static unsafe void BeginRequestResultInvoke(RequestResultHandler pDelegate, Control pSynchronizationObject, uint* param1, int* param2, NativeLayouts.RecordBrook* param3, bool useSmartQueueing)
	{
		// All three pointers are passed as-is.
		EagleClr.InvokeProxyBase proxy = new EagleClr.RequestResultInvokeProxy(pDelegate, pSynchronizationObject, param1, param2, param3);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	internal static unsafe void BeginBoolInvoke(GuiClr.BoolHandler pDelegate, Control pSynchronizationObject, bool* param1, bool useSmartQueueing)
	{
		EagleClr.InvokeProxyBase proxy = new EagleClr.BoolInvokeProxy(pDelegate, pSynchronizationObject, param1);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	internal static void ClearBoolHandler(ref GuiClr.BoolHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearRequestResultHandler(ref RequestResultHandler pointee)
	{
		pointee = null;
	}

	internal static unsafe void BeginActionInvoke(Owl.NativeModelBase pRefClass, ActionHandler pDelegate, Control pSynchronizationObject, CmnClient.Input.InputAction_t* param1, CmnClient.Input.InputAction_t* param2)
	{
		// Unlike the other Begin methods, this one takes no queueing flag, takes an extra
		// pRefClass argument and always starts with plain BeginInvoke.
		Owl.AsyncInvokeBase invoker = new Owl.ActionInvokeProxy(pRefClass, pDelegate, pSynchronizationObject, param1, param2);
		invoker.BeginInvoke();
	}
}
