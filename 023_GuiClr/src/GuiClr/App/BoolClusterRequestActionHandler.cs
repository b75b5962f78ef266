/*
 * Reports a cluster request action and whether it is processing, with the bool marshalled as one
 * byte.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App {
    public delegate void BoolClusterRequestActionHandler(ClusterRequestAction action, [MarshalAs(UnmanagedType.U1)] bool bIsProcessing);
}
