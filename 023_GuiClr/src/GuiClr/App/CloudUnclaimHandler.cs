/*
 * Application aliases the cloud unclaim request struct, which is passed to the callback by
 * pointer.
 */
using Application = CmnSys.Rpc.CloudUnclaimRequest;

namespace GuiClr.App {
    public unsafe delegate void CloudUnclaimHandler(Application* result);
}
