/*
 * Reports a cluster's login state plus two flags, and each bool is marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public delegate void
    ClusterLoginStateHandler(ClusterGid id, [MarshalAs(UnmanagedType.U1)] bool bIsLoggedIn, ClusterLoginState state, [MarshalAs(UnmanagedType.U1)] bool bIsLoggedInToAnySite
    )
        ;
}
