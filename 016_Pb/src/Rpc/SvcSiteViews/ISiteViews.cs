using Pb.Rpc.SvcSiteViews;

namespace Pb.Rpc.SvcSiteViews
{
  /// <summary>
  /// RPC definition for the SiteViews service
  /// </summary>
  public interface ISiteViews
  {
    /// <summary>
    /// Adds entries to site views or removes them.
    /// </summary>
    AddEntriesRsp AddEntries(AddEntriesReq request);
    RemoveEntriesRsp RemoveEntries(RemoveEntriesReq request);
  };
}
