namespace Pb.Rpc.SvcConsistency
{
	/// <summary>
	/// Calls to set, get, remove, sync and add entries, each with its own request and response
	/// pair.
	/// </summary>
	public interface IConsistency
    {
        global::Pb.Rpc.SvcConsistency.SetEntriesRsp SetEntries(global::Pb.Rpc.SvcConsistency.SetEntriesReq request);
        global::Pb.Rpc.SvcConsistency.GetEntriesRsp GetEntries(global::Pb.Rpc.SvcConsistency.GetEntriesReq request);
        global::Pb.Rpc.SvcConsistency.RemEntriesRsp RemEntries(global::Pb.Rpc.SvcConsistency.RemEntriesReq request);
        global::Pb.Rpc.SvcConsistency.SynEntriesRsp SynEntries(global::Pb.Rpc.SvcConsistency.SynEntriesReq request);
        global::Pb.Rpc.SvcConsistency.NewEntriesRsp NewEntries(global::Pb.Rpc.SvcConsistency.NewEntriesReq request);
    }	
}
