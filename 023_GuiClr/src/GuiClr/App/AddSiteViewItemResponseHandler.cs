/*
 * Internal callback that pairs a native add-item result with a managed EagleClr error handler.
 */
using CmnSys.Rpc;
using EagleClr;

namespace GuiClr.App
{
    internal unsafe delegate void AddSiteViewItemResponseHandler(AddSiteViewItemResultData* pFnResult, EagleClr.ErrorHandler managedHandler);
}
