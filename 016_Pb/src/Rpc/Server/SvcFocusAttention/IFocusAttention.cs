/*
 * Declares the server counterpart of the focus attention calls, which take and return
 * Pb.Rpc.Server.SvcFocusAttention activation and deactivation messages.
 */
namespace Pb.Rpc.Server.SvcFocusAttention
{
    public interface IFocusAttention
    {
        global::Pb.Rpc.Server.SvcFocusAttention.ActivationRsp FocusAttentionActivation(global::Pb.Rpc.Server.SvcFocusAttention.ActivationReq request);
        global::Pb.Rpc.Server.SvcFocusAttention.DeactivationRsp FocusAttentionDeactivation(global::Pb.Rpc.Server.SvcFocusAttention.DeactivationReq request);
    }
	
}
