/*
 * Gives a face-match-start device event access to a native implementation through a handle field,
 * and tears that handle down in a set order. When disposing explicitly, the empty ReleaseNative
 * runs, then the base class cleanup, then the handle's own Dispose. On the finalizer path only the
 * base cleanup runs.
 */
#region Imports

using System.Windows;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EagleClr;
using GuiClr.App;
using Owl;



#endregion Imports

namespace GuiClr.Search
{
	public class EventDeviceFaceMatchStart: EventCategoryDevice, IEventDeviceFaceMatchStart
	{
		#region Supporting Definitions

		#region Native Implementation Access	
		protected readonly NativeObjectHandle m_pNativeImplEventDeviceFaceMatchStart;
		/// <summary>
		/// Casts the stored handle to NativeRefHandle and returns the native pointer that GetRef
		/// yields, so callers need an unsafe context.
		/// </summary>
		protected unsafe EventDeviceFaceMatchStartNativeImpl* NativeImpl
		{
			get
			{
				unsafe
				{
					return ((NativeRefHandle)m_pNativeImplEventDeviceFaceMatchStart).GetRef();
				}
			}
		}
		#endregion Native Implementation Access
		
	
		#region Destructor

		public void ReleaseNative()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The nested finally blocks make each later step run even if an earlier one throws.
			// The handle is therefore disposed after the base class has finished with it.
			if(disposing)
			{
				try
				{
					ReleaseNative();
				}
				finally
				{
					try
					{
						base.Dispose(disposing);
					}
					finally
					{
						m_pNativeImplEventDeviceFaceMatchStart.Dispose();
					}
				}
			}
			else
				base.Dispose(disposing);
		}
		#endregion Destructor

		#endregion Supporting Definitions
	}
}
