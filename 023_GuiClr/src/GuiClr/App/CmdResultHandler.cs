/*
 * Internal callback that takes a command id and its integer error code.
 */
namespace GuiClr.App
{
    internal delegate void CmdResultHandler(uint cmdId, int error);
}
