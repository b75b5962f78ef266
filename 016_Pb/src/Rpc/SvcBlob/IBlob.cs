/*
 * Declares one blob call, HaveBlobs, from HaveBlobsReq to HaveBlobsRsp.
 */
namespace Pb.Rpc.SvcBlob
{
	public interface IBlob
    {
        global::Pb.Rpc.SvcBlob.HaveBlobsRsp HaveBlobs(global::Pb.Rpc.SvcBlob.HaveBlobsReq request);
    }
	
}
