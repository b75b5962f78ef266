using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CmnSys
{
    /// <summary>
    /// The calls that the newer id wrappers (DataCollectionGid, FaceGid, MapLevelGid...) make on
    /// their native id: the 16-byte block is a high and a low half, its base view is the block as a
    /// CmnSys.Gid, and destructing it clears it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GidHalf
    {
        private long m_value;

        public bool IsEmpty() => m_value == 0;
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct GidBase
    {
        public Gid* AsGid()
        {
            fixed (GidBase* self = &this)
                return (Gid*)self;
        }
    }

    public unsafe partial struct DataCollectionGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
        public GidHalf GetHigh() { fixed (void* self = &this) return ((GidHalf*)self)[0]; }
        public GidHalf GetLow() { fixed (void* self = &this) return ((GidHalf*)self)[1]; }
    }

    public unsafe partial struct IdentityProviderGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
        public GidHalf GetHigh() { fixed (void* self = &this) return ((GidHalf*)self)[0]; }
        public GidHalf GetLow() { fixed (void* self = &this) return ((GidHalf*)self)[1]; }
    }

    public unsafe partial struct MapBuildingGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
        public GidHalf GetHigh() { fixed (void* self = &this) return ((GidHalf*)self)[0]; }
        public GidHalf GetLow() { fixed (void* self = &this) return ((GidHalf*)self)[1]; }
    }

    public unsafe partial struct MapLevelGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
        public GidHalf GetHigh() { fixed (void* self = &this) return ((GidHalf*)self)[0]; }
        public GidHalf GetLow() { fixed (void* self = &this) return ((GidHalf*)self)[1]; }
    }

    public unsafe partial struct FaceGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
        public GidHalf GetHigh() { fixed (void* self = &this) return ((GidHalf*)self)[0]; }
        public GidHalf GetLow() { fixed (void* self = &this) return ((GidHalf*)self)[1]; }
    }

    public unsafe partial struct WebhookGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
        public GidHalf GetHigh() { fixed (void* self = &this) return ((GidHalf*)self)[0]; }
        public GidHalf GetLow() { fixed (void* self = &this) return ((GidHalf*)self)[1]; }
    }

    public unsafe partial struct IdentityWatchListGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
    }

    public unsafe partial struct IdentityWatchGidInterop
    {
        public void Destruct() { fixed (void* self = &this) NativeMethods.CmnSys_Gid_Destroy((Gid*)self); }
        public GidBase* GetBase() { fixed (void* self = &this) return (GidBase*)self; }
    }

    public unsafe partial struct AccessControlGidInterop
    {
        /// <summary>
        /// The root session of an access-control system has no entity part: the low half is empty.
        /// </summary>
        public bool IsRootSessionId() { fixed (void* self = &this) return ((GidHalf*)self)[1].IsEmpty(); }
    }

    public unsafe partial struct GroupGidInterop
    {
        /// <summary>An id names a group unless it is empty.</summary>
        public bool IsUsable() { fixed (void* self = &this) return !NativeMethods.CmnSys_Id_IsEmpty(self); }
    }
}
