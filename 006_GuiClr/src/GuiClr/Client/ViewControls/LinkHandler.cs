/*
 * Declares two unsafe callbacks: one takes a single link pointer, the other a link list pointer.
 */
namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void LinkHandler(CmnSys.Link_t* link);
    public unsafe delegate void LinksHandler(std.LinkList* links);
}
