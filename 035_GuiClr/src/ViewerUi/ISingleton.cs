/*
 * Declares a Destroyed query whose bool result is marshaled as a single byte.
 */
namespace ViewerUi
{
    using System.Runtime.InteropServices;

    internal interface ISingleton
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Destroyed();
    }
}
