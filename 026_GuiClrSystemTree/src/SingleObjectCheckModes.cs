/*
 * Names five check modes with sequential integer values, where zero means None.
 */
using System.Windows.Controls;
using Eagle._Attributes;

namespace GuiClr.SystemTree
{
    public enum SingleObjectCheckModes
    {
        None = 0,
        SingleDevice = 1,
        SingleServer = 2,
        /// <summary>
        /// These are not bit flags, since 3 equals SingleDevice | SingleServer bitwise.
        /// </summary>
        SingleCluster = 3,
        SingleObject = 4
    }
}
