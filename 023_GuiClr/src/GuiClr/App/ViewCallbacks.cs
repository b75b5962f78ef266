using NativeLayouts;

namespace GuiClr.App
{
    // The native directory and RPC callbacks that the call proxies and adapters forward to the
    // screen's thread. The pointers refer to native memory that is valid only during the call.

    public unsafe delegate void ViewChangedCb(OpaqueBlock16_103* viewChanged);

    public unsafe delegate void ViewClosedCb(OpaqueBlock16_104* viewClosed);

    public unsafe delegate void ViewRequestResultCb(int error, OpaqueBlock16_109* result);

    public unsafe delegate void ViewRequestWithHandlerResultCb(int error, OpaqueBlock16_109* result, ClusterMgmtRequestHandler handler);

    public unsafe delegate void ViewChangedWithClusterCb(OpaqueBlock16_103* viewChanged, ClusterGid clusterGid);

    public unsafe delegate void ViewClosedWithClusterCb(OpaqueBlock16_104* viewClosed, ClusterGid clusterGid);

    public delegate void ViewOpenResultCb(int error);

    public delegate void ViewRevertResultCb(int error);

    public unsafe delegate void UpgradeResultHandler(CmnSys.Rpc.UpgradeResult_t* result);

    public unsafe delegate void UpgradeResponseHandler(CmnSys.Rpc.UpgradeResult_t* result, EagleClr.RsuErrorHandler handler);

    public unsafe delegate void UpdateConnectionResultHandler(CmnSys.Rpc.UpdateConnectionNative* result);

    public unsafe delegate void SubscribeDoorEventsHandler(CmnSys.Rpc.SubscribeDoorEventsNative* result);

    public unsafe delegate void UnsubscribeDoorEventsHandler(CmnSys.Rpc.UnsubscribeDoorEventsNative* result);

    public unsafe delegate void TriggerMacroRpcCompletedCb(CmnSys.Rpc.TriggerMacroRpcResult_t* result);
}

namespace GuiClr.App
{
    public unsafe delegate void UpgradeDataUpgradeResultHandler(CmnClient.ClientUpgrade.ClientUpgradeResult_t* result, CompleteHandleRef* complete);
}

namespace GuiClr.UserMgmt
{

    public unsafe delegate void ViewChangedHandler(OpaqueBlock16_103* viewChanged);

    public unsafe delegate void ViewClosedHandler(OpaqueBlock16_104* viewClosed);

    public unsafe delegate void ViewRequestResultCb(int error, OpaqueBlock16_109* result);
}

namespace GuiClr.LprWatchlistMgmt
{

    public unsafe delegate void ViewChangedHandler(OpaqueBlock16_103* viewChanged);

    public unsafe delegate void ViewClosedHandler(OpaqueBlock16_104* viewClosed);
}
