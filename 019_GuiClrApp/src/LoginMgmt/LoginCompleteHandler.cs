/*
 * Callback that receives the id of the cluster whose login completed.
 */
namespace GuiClr.App.LoginMgmt
{
    public delegate void LoginCompleteHandler(ClusterGid id);
}
