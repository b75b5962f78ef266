/*
 * Repeats the handle-and-event pairing for the face-match-start event, one level below
 * EventCategoryDevice. Dispose(true) releases this level, then runs the EventCategoryDevice chain,
 * and disposes this level's handle last, with each step in a finally. ObjectId reads an optional
 * uint from the native object.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Owl
{
public partial class EventDeviceFaceMatchStartHandle : IDisposable
{
	private void OnFinalize()
	{
		Clear();
	}

	private void OnDispose()
	{
		Clear();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);

		GC.SuppressFinalize(this);
	}

	private unsafe GuiClr.App.EventDeviceFaceMatchStartNativeImpl* pNative;
	private unsafe IAutoNativePtrDeleter* m_pDeleter;
	public unsafe GuiClr.App.EventDeviceFaceMatchStartNativeImpl* GetRef()
	{
		return pNative;
	}
}
}

namespace GuiClr.App
{
public partial class EventDeviceFaceMatchStart : EventCategoryDevice, IEventDeviceFaceMatchStart
{
	public void ReleaseFaceMatchStart()
	{

	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseFaceMatchStart();
			}
			finally
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					m_pNativeImplEventDeviceFaceMatchStart.Dispose();
				}
			}
		}
		else
		{
			// Finalization skips the releases and the handle disposal and only forwards to the
			// base.
			base.Dispose(false);
		}
	}
	#region C# Properties
	public unsafe uint ObjectId
	{
		get
		{
			uint result;
			// Reads the native object as an optional value. When a value is present, its uint is
			// returned, and when it is empty, 0 is returned, so callers cannot tell an empty value
			// from an id of 0.
			if (Module1.HasOptionalValue((NativeLayouts.OpaqueBlock16_130*)NativeImpl))
			{
				result = Module1.GetUInt32Value(Module1.GetOptionalValue((NativeLayouts.OpaqueBlock16_130*)NativeImpl));
			}
			else
			{
				result = 0u;
			}
			return result;
		}
	}
	protected unsafe EventDeviceFaceMatchStartNativeImpl* NativeImpl
	{
		get
		{
			// The cast to the concrete handle type throws InvalidCastException if the field holds
			// a different handle class.
			return ((Owl.EventDeviceFaceMatchStartHandle)m_pNativeImplEventDeviceFaceMatchStart).GetRef();
		}
	}
	#endregion
	protected readonly Owl.EventDeviceFaceMatchStartHandleBase m_pNativeImplEventDeviceFaceMatchStart;
}
}
