/*
 * Declares two client calls, FocusAttentionActivation and FocusAttentionDeactivation, which take
 * ActivationReq and DeactivationReq and return the matching responses.
 */
namespace Pb.Rpc.Client.SvcFocusAttention
{
    public interface IFocusAttention
    {
        global::Pb.Rpc.Client.SvcFocusAttention.ActivationRsp FocusAttentionActivation(global::Pb.Rpc.Client.SvcFocusAttention.ActivationReq request);
        global::Pb.Rpc.Client.SvcFocusAttention.DeactivationRsp FocusAttentionDeactivation(global::Pb.Rpc.Client.SvcFocusAttention.DeactivationReq request);
    }
	
}
