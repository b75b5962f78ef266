/*
 * Declares five entry calls, SetEntries, GetEntries, RemEntries, SynEntries and NewEntries. Their
 * request and response types live in Pb.CmnServ.Consistency rather than in this namespace.
 */
namespace Pb.Rpc.SvcConsistency
{
	public interface IConsistency
    {
        global::Pb.CmnServ.Consistency.SetEntriesRsp SetEntries(global::Pb.CmnServ.Consistency.SetEntriesReq request);
        global::Pb.CmnServ.Consistency.GetEntriesRsp GetEntries(global::Pb.CmnServ.Consistency.GetEntriesReq request);
        global::Pb.CmnServ.Consistency.RemEntriesRsp RemEntries(global::Pb.CmnServ.Consistency.RemEntriesReq request);
        global::Pb.CmnServ.Consistency.SynEntriesRsp SynEntries(global::Pb.CmnServ.Consistency.SynEntriesReq request);
        global::Pb.CmnServ.Consistency.NewEntriesRsp NewEntries(global::Pb.CmnServ.Consistency.NewEntriesReq request);
    }	
}
