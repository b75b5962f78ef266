/*
 * Declares void callback signatures through which results arrive from native code; all but one
 * take raw pointers, so they must be declared and invoked in an unsafe context.
 */
namespace GuiClr.Client.ViewControls
{
    using std;
    using boost;
    using Eagle;
    using CmnClient;
    using CmnSys;
    using ViewerUi;
    using GuiClr.Timeline;
    using GuiClr;

    /// <summary>
    /// The only delegate here that takes plain values, two unsigned integers and a float, so it
    /// needs no unsafe context.
    /// </summary>
    internal delegate void AuthenticationHandler(uint authenticated, uint corrupted, float pctDone);

    internal unsafe delegate void DeviceDiscoveryInfoHandler(hv* devices);

    internal unsafe delegate void DeviceManagerResultHandler(uint requestId, int error, hy* devices, float progress);

    internal unsafe delegate void EntityInfoHandler(ia* p0);

    internal unsafe delegate void InteropServerStatusPtrListCb(ht* servers);

    internal unsafe delegate void InteropViewTabCb(Uuid2* id, hx* pViewTab);

    internal unsafe delegate void RootInfoHandler(hz* p0);

    internal unsafe delegate void TextSourceInfoHandler(ib* p0);

    internal unsafe delegate void TextSourceListInfoHandler(ic* p0);
}
