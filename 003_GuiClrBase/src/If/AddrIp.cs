/*
 * Opaque value types whose sizes are fixed by StructLayout at 28, 4 and 8 bytes; each holds one
 * private read-only field and exposes no members.
 */
using System;
using System.Runtime.InteropServices;

namespace If
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [CLSCompliant(false)]
    public struct AddrIp
    {
        private readonly int _value;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct AddrIpV4
    {
        private readonly int _value;
    }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Iterator_base_secure
    {
        private readonly long _value;
    }
}
