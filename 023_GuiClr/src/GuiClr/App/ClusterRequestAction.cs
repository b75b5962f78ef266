/*
 * Cluster requests: join, detach, set parent and remove parent, with implicit values 0 to 3.
 */
namespace GuiClr.App {
    public enum ClusterRequestAction {
        Join,
        Detach,
        SetParent,
        RemoveParent
    }
}
