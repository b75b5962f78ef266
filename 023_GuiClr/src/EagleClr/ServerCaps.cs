using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public partial class ServerCaps
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(ServerCaps lhs, ServerCaps rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>Whether the server has the cap (the LDAP setup page's, 021, form of the indexer).</summary>
        public bool IsSet(ServerCap cap)
        {
            return this[cap];
        }

        /// <summary>The caps as flags read by index (the licensing page's, 021, form).</summary>
        public static explicit operator EagleClr.Flags<ServerCap>(ServerCaps caps)
        {
            return new EagleClr.Flags<ServerCap>(cap => caps[cap]);
        }
    }
}
