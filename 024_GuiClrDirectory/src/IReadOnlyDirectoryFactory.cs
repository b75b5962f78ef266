/*
 * Declares a factory contract that produces read-only directory views, one per cluster identifier.
 */
using GuiClr.App;

namespace GuiClr.Directory
{
  public interface IReadOnlyDirectoryFactory
  {
    IReadOnlyDirectoryView CreateReadOnlyView(ClusterGid clusterId);
  }
}
