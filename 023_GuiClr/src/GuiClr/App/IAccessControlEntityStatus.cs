/*
 * Read-only status that the door, subpanel and input status interfaces all extend.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public interface IAccessControlEntityStatus 
    {
        AccessControlGid Id { get; }

        string Name { get; }

        AccessControlEntityStatusType EntityType { get; }

        /// <summary>
        /// Marshalled as a one-byte bool.
        /// </summary>
        bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; }

    }
}
