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
    }
}
