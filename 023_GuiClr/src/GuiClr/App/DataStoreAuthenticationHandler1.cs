/*
 * HcpAuthenticationResult aliases DataStoreAuthenticationInfo, and the callback receives a pointer
 * to one.
 */
using HcpAuthenticationResult = NativeLayouts.DataStoreAuthenticationInfo;

namespace GuiClr.App
{
    public unsafe delegate void DataStoreAuthenticationHandler1(HcpAuthenticationResult* authenticationInfo);
}
