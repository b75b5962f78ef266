using System.Threading.Tasks;

namespace GuiClr.App
{
  /// <summary>
  /// Map tree node for a site. Note that its refresh result is documented as reporting failure, not
  /// success.
  /// </summary>
  public interface IMapRootSiteHandler : IMapTreeNode
  {
    /// <summary>
    /// Refreshes the site view.
    /// </summary>
    /// <returns>A boolean indicating whether the update was unsuccessful.</returns>
    Task<bool> RefreshSiteViewAsync();
  }
}
