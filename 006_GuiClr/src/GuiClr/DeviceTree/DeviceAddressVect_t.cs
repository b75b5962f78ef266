/*
 * Opaque 32-byte value type whose setup and teardown are handed to native functions.
 * InitializeRange prepares a block of them given by two pointers, and Destroy tears down a single
 * one.
 */
using System.Runtime.InteropServices;

using NativeHandles;
using CmnSys;

namespace GuiClr.DeviceTree
{
  // ==========================================================================
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  unsafe internal struct DeviceAddressVect_t
  {
    public static void InitializeRange(DeviceAddressVect_t* pBegin, DeviceAddressVect_t* pEnd)
    {
      Native.__DeviceAddressVect_t_InitializeRange(pBegin, pEnd);
    }

    public static void Destroy(DeviceAddressVect_t* pVect)
    {
      Native.__DeviceAddressVect_t_Destroy(pVect);
    }

    // ------------
    private long __state;
  }
}
