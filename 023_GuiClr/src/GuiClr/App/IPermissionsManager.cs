/*
 * Declares the queries callers use to ask whether the current user holds a privilege, either in
 * general or on one object, whether an object is private, and per-cluster user facts such as rank,
 * editability and attributes. Two loaded events and the PrivilegeChanged map, keyed by Privilege,
 * report permission data as it arrives or changes. Bool results are U1-marshalled so they cross
 * into native code as one-byte values.
 */
using EagleClr;
using EagleCs;
using GuiClr.UserMgmt;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
  // GuiClr.ErrorHandler (an int error) would be found first in the enclosing namespace.
  using ErrorHandler = EagleClr.ErrorHandler;

  public interface IPermissionsManager
  {
    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsAllowed( Privilege privilege, Gid @object );

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsAllowed( Privilege privilege );

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsPrivate( Gid @object );

    event AllLoadedHandler UserPermissionsLoaded;
    event PermissionsLoadedHandler ClusterPermissionsLoaded;

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsUnranked( ClusterGid clusterGid, UserGid userGid );

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsObjectEditable( ClusterGid clusterGid, Gid objectGid );

    /// <summary>
    /// Returns void, so the outcome of changing privacy reaches the caller only through
    /// resultHandler.
    /// </summary>
    void SetPrivate( Gid @object, [MarshalAs(UnmanagedType.U1)] bool bPrivate, VmsGroupPrivileges privsManaged, ErrorHandler resultHandler );

    uint AllowedCount( CountPrivilege privilege, ClusterGid gid );

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsClusterReady( ClusterGid cluster );

    UserGid GetUserId( ClusterGid cluster );

    [return: MarshalAs( UnmanagedType.U1 )]
    bool GetUserAttributes( ClusterGid clusterGid, UserGid userGid, out VmsUserAttributes userAttributes );

    WeakDelegateMap<Privilege, BoolHandler, bool> PrivilegeChanged { get; }

    bool CanAccessLoginSessions { [return: MarshalAs( UnmanagedType.U1 )] get; }

    string SystemEditionString { get; }
  }
}
