/*
 * Application is an alias for the anonymous claim request struct, and the callback receives a
 * pointer to one.
 */
using Application = CmnSys.Rpc.CloudAnonymousClaimRequest;

namespace GuiClr.App {
    public unsafe delegate void CloudAnonymousClaimHandler(Application* result);
}
