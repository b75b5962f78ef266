namespace GuiClr.ControlTemplates
{
/// <summary>
/// Per-permission callbacks of the user-rights view, told whether the permission is now held.
/// </summary>
public class PermissionChanged : DelegateMap<App.Permission_t, BoolHandler>
{
}
}
