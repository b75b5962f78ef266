/*
 * Gives a four-byte native value type holding a single int, and CopyFrom hands both struct
 * addresses to a native copy helper.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eagle
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	public struct DeviceApiCapsNative
	{
		private int m_value;

		public static unsafe void CopyFrom(DeviceApiCapsNative* target, DeviceApiCapsNative* source)
		{
			Module1.CopyDeviceApiCaps(target, source);
		}
	}
}
