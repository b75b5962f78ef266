/*
 * Declares one client blob call, CreateJob, from CreateJobReq to CreateJobRsp.
 */
namespace Pb.Rpc.Client.SvcBlob
{
    public interface IBlob
    {
        global::Pb.Rpc.Client.SvcBlob.CreateJobRsp CreateJob(global::Pb.Rpc.Client.SvcBlob.CreateJobReq request);
    }
	
}
