/*
 * Callback invoked with a primary and a secondary input action.
 */
using CmnClient.Input;

namespace GuiClr.App
{
    public delegate void ActionHandler(InputAction_t primary, InputAction_t secondary);
}
