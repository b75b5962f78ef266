namespace EagleCs
{
    #region Using Directives

    using System;
    using System.Runtime.InteropServices;

    #endregion

    /// <summary>
    /// This class contains native methods and P/Invoke bindings into native
    /// dynamic link libraries (DLLs) (i.e. shared objects).
    /// </summary>
    public class Win32
    {
        /////////////////////////////////////////////////////////////////////////

        #region RPC Return_Code Constants

        public const int RPC_S_OK = 0;

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region RPC Functions

        [DllImport("rpcrt4.dll", EntryPoint = "UuidCreateSequential", SetLastError = true)]
        public static extern int UuidCreateSequential(out Guid guid);

        #endregion

        /////////////////////////////////////////////////////////////////////////
    }
}
