/*
 * Application aliases the anonymous claim status update struct, and the callback receives a
 * pointer to one.
 */
using Application = CmnSys.Rpc.CloudAnonymousClaimStatusUpdate;

namespace GuiClr.App {
    public unsafe delegate void CloudAnonymousClaimStatusUpdateHandler(Application* update);
}
