
/*
 * Creates a read-only directory view scoped either to a cluster or to a server.
 */
namespace GuiClr.App
{
  public interface IReadOnlyDirectoryViewFactory
  {
    IReadOnlyDirectoryView CreateReadOnlyView(ClusterGid clusterId);

    IReadOnlyDirectoryView CreateReadOnlyView(ServerGid serverId);
  }
}
