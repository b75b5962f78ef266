namespace GuiClr.Common.ViewControls
{
    /// <summary>
    /// a delegate for Input Action callback events.
    /// </summary>
    internal delegate void ActionHandler(CmnClient.Input.InputAction_t primary, CmnClient.Input.InputAction_t secondary);
}
