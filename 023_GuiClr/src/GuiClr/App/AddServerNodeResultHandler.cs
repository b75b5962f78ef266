/*
 * Internal callback that receives the native result of adding a server node.
 */
using CmnSys.Nodes;

namespace GuiClr.App
{
    internal unsafe delegate void AddServerNodeResultHandler(AddServerNodeResult_t* result);
}
