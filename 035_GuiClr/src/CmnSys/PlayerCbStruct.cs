/*
 * Gives the native DeviceAddress and Uuid2 value types copy and release hooks. Each hook passes
 * its pointer arguments unchanged to a matching Module1 routine, so the native code decides how
 * the contents are duplicated and freed.
 */
using Eagle;

namespace CmnSys
{
    public unsafe partial struct DeviceAddress
    {
        //! constructor
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Copy(DeviceAddress* e, DeviceAddress* r)
        {
            Module1.addr_Clone(e, r);
        }

        //! destructor
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(DeviceAddress* e)
        {
            Module1.addr_Dispose(e);
        }
    };
}
namespace Eagle
{
    public unsafe partial struct Uuid2
    {
        //! constructor
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Copy(Uuid2* e, Uuid2* r)
        {
            // Like DeviceAddress.Copy, this hands both pointers to Module1 in the order received.
            Module1.Clone(e, r);
        }

        //! destructor
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(Uuid2* e)
        {
            Module1.Dispose(e);
        }
    };
}
