/*
 * Declares the Watchlist RPC contract for face watch lists, their items and faces. Each operation
 * sends one request and returns one response, with no ordering enforced here.
 */
using Pb.Rpc.SvcWatchlist;

namespace Pb.Rpc.SvcWatchlist
{
  /// <summary>
  /// RPC definition for the Watchlist service
  /// </summary>
  public interface IWatchlist
  {
    AddFaceWatchlistItemRsp AddFaceWatchlistItem(AddFaceWatchlistItemReq request);
    AddFaceRsp AddFace(AddFaceReq request);
    RemoveFaceWatchListItemRsp RemoveFaceWatchListItem(RemoveFaceWatchListItemReq request);
    AddFaceWatchListRsp AddFaceWatchList(AddFaceWatchListReq request);
    RemoveFaceWatchListRsp RemoveFaceWatchList(RemoveFaceWatchListReq request);
    ModifyFaceWatchListRsp ModifyFaceWatchList(ModifyFaceWatchListReq request);
    ModifyFaceRsp ModifyFace(ModifyFaceReq request);
    /// <summary>
    /// MoveFace has its own message pair, separate from ModifyFace.
    /// </summary>
    MoveFaceRsp MoveFace(MoveFaceReq request);
  };
}
