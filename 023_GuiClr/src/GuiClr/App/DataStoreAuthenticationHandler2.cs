/*
 * Pairs the native authentication info pointer with a managed DataStoreAuthenticationHandler.
 */
using HcpAuthenticationResult = NativeLayouts.DataStoreAuthenticationInfo;

namespace GuiClr.App
{
    public unsafe delegate void
    DataStoreAuthenticationHandler2(HcpAuthenticationResult* authenticationInfo, DataStoreAuthenticationHandler handler)
    ;
}
