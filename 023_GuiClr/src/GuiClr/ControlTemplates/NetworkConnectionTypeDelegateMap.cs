namespace GuiClr.ControlTemplates
{
/// <summary>
/// Per-site connection-type callbacks (ClientSettingsManager.NetworkConnectionTypeChanged).
/// </summary>
public class NetworkConnectionTypeDelegateMap : DelegateMap<App.ClusterGid, App.NetworkConnectionTypeHandler>
{
}
}
