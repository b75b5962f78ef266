/*
 * Declares two unsafe delegates over the same group info and group item pointers; only the first
 * also receives a sender object.
 */
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using CmnSys;

namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InfoItemGroupHandler(object sender, boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem);
    public unsafe delegate void InteropInfoItemGroupCb( boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem );
}
