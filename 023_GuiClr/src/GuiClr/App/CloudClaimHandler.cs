/*
 * Application aliases the cloud claim result struct, which is passed to the callback by pointer.
 */
using Application = CmnSys.Rpc.CloudClaimResult;

namespace GuiClr.App {
    public unsafe delegate void CloudClaimHandler(Application* result);
}
