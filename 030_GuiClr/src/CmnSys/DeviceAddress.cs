/*
 * Exposes a fixed-size native value type to managed code. Both static helpers take pointers and
 * forward them to Module1: CopyFrom copies a source instance into a target, and Release releases
 * one instance in place.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace CmnSys;

[CLSCompliant(false)]
[StructLayout(LayoutKind.Sequential, Size = 88)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[UnsafeValueType]
[NativeCppClass]
public struct DeviceAddress
{
    private long m_data;

    [SpecialName]
    public unsafe static void CopyFrom(DeviceAddress* devAddr, DeviceAddress* srcAddr)
    {
        Module1.hjz(devAddr, srcAddr);
    }

    [SpecialName]
    public unsafe static void Release(DeviceAddress* devAddr)
    {
        Module1.hka(devAddr);
    }
}
