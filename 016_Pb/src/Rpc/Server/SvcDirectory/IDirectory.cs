/*
 * Declares the server directory contract: nine calls, each from its own request to its own
 * response. ViewOpen, ViewRequest, ViewRevert and ViewClose act on a view, two Notify calls report
 * views updated and closed, and KeepAlive, QueryEntries and QueryPut complete the set.
 */
namespace Pb.Rpc.Server.SvcDirectory
{
	public interface IDirectory
    {
        global::Pb.Rpc.Server.SvcDirectory.ViewOpenRsp ViewOpen(global::Pb.Rpc.Server.SvcDirectory.ViewOpenReq request);
        global::Pb.Rpc.Server.SvcDirectory.ViewRequestRsp ViewRequest(global::Pb.Rpc.Server.SvcDirectory.ViewRequestReq request);
        global::Pb.Rpc.Server.SvcDirectory.ViewRevertRsp ViewRevert(global::Pb.Rpc.Server.SvcDirectory.ViewRevertReq request);
        global::Pb.Rpc.Server.SvcDirectory.ViewCloseRsp ViewClose(global::Pb.Rpc.Server.SvcDirectory.ViewCloseReq request);
        global::Pb.Rpc.Server.SvcDirectory.NotifyViewUpdatedRsp NotifyViewUpdated(global::Pb.Rpc.Server.SvcDirectory.NotifyViewUpdatedReq request);
        global::Pb.Rpc.Server.SvcDirectory.NotifyViewClosedRsp NotifyViewClosed(global::Pb.Rpc.Server.SvcDirectory.NotifyViewClosedReq request);
        global::Pb.Rpc.Server.SvcDirectory.KeepAliveRsp KeepAlive(global::Pb.Rpc.Server.SvcDirectory.KeepAliveReq request);
        /// <summary>
        /// QueryEntries and QueryPut each have their own request and response types rather than
        /// sharing one query message.
        /// </summary>
        global::Pb.Rpc.Server.SvcDirectory.QueryEntriesRsp QueryEntries(global::Pb.Rpc.Server.SvcDirectory.QueryEntriesReq request);
        global::Pb.Rpc.Server.SvcDirectory.QueryPutRsp QueryPut(global::Pb.Rpc.Server.SvcDirectory.QueryPutReq request);
    }
	
}
