namespace GuiClr.App
{
    /// <summary>
    /// The client's side of the cluster manager (servers added by hand, site view items, peer info).
    /// Its native glue is EagleClr.NativeHandleGuard; the members callers use are added with them.
    /// GuiManagerBase.ClusterManager returns null until the engine stand-in provides one.
    /// </summary>
    public class ClusterManager
    {
    }
}
