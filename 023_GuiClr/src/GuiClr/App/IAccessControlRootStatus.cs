/*
 * Read-only status of an access control root. Its connected flag is marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public interface IAccessControlRootStatus
    {
        AccessControlGid Id { get; }

        string Name { get; }

        string Endpoint { get; }

        bool IsConnected { [return: MarshalAs(UnmanagedType.U1)] get; }

    }
}
