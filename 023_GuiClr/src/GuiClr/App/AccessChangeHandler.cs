/*
 * Internal callback that takes native pointers to a cluster id and an access view block.
 */
using CmnSys;
using NativeLayouts;

namespace GuiClr.App
{
    internal unsafe delegate void AccessChangeHandler(ClusterGidNative* clusterGid, NativeBlockOneHundred* pAccessView);
}
