/*
 * Declares one call, GetServices, from GetServicesReq to GetServicesRsp.
 */
namespace Pb.Rpc.SvcDefault
{
	public interface IDefault
    {
        global::Pb.Rpc.SvcDefault.GetServicesRsp GetServices(global::Pb.Rpc.SvcDefault.GetServicesReq request);
    }
}
