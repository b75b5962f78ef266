/*
 * Gives a 32-byte opaque value type whose copying and teardown are left to native helpers, which
 * callers reach by passing raw struct addresses to CopyFrom and Destroy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Dev
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[UnsafeValueType]
	[NativeCppClass]
	public struct FirmwareVersionsInfo_t
	{
		private long m_data;

		public static unsafe void CopyFrom(FirmwareVersionsInfo_t* target, FirmwareVersionsInfo_t* source)
		{
			Module1.CopyFirmwareVersionsInfo(target, source);
		}

		public static unsafe void Destroy(FirmwareVersionsInfo_t* target)
		{
			Module1.DestroyFirmwareVersionsInfo(target);
		}
	}
}
