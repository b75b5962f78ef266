/*
 * Pairs a handle class that owns a native implementation pointer with the event base class that
 * reads it. The handle runs Clear on both dispose paths. EventCategoryDevice.Dispose(true)
 * releases the device handle, then the base event, then the handle, with each step in a finally so
 * later steps run even if an earlier one throws, while finalization only forwards to the base.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Owl
{
public partial class EventCategoryDeviceHandle : IDisposable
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

	private unsafe GuiClr.App.EventCategoryDeviceNativeImpl* pNative;
	private unsafe IAutoNativePtrDeleter* m_pDeleter;
	public unsafe GuiClr.App.EventCategoryDeviceNativeImpl* GetRef()
	{
		return pNative;
	}
}
}

namespace GuiClr.App
{
public abstract partial class EventCategoryDevice : Event, IEventCategoryDevice
{
	public void ReleaseDeviceHandle()
	{
		
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseDeviceHandle();
			}
			finally
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					m_pNativeImplEventCategoryDevice.Dispose();
				}
			}
		}
		else
		{
			// The finalizer path skips the handle and device release and leaves them to the base.
			base.Dispose(false);
		}
	}
	#region C# Properties
	protected unsafe EventCategoryDeviceNativeImpl* NativeImpl
	{
		get
		{
			// Casts the base-typed handle field to the concrete handle, so a field holding another
			// handle type throws InvalidCastException.
			return ((Owl.EventCategoryDeviceHandle)m_pNativeImplEventCategoryDevice).GetRef();
		}
	}
	#endregion
	protected readonly Owl.EventCategoryDeviceHandleBase m_pNativeImplEventCategoryDevice;
}
}
