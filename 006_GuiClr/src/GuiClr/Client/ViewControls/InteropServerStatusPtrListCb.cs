/*
 * Declares an assembly-internal unsafe callback receiving a pointer to a server list information
 * structure.
 */
namespace GuiClr.Client.ViewControls
{
    internal unsafe delegate void InteropServerStatusPtrListCb( std.ServerListInfo* servers );
}
