/*
 * Declares two client rule calls, ResetToDefaultRules and TriggerMacro, each mapping its own
 * request message to its response.
 */
namespace Pb.Rpc.Client.SvcRules
{
    public interface IRules
    {
        global::Pb.Rpc.Client.SvcRules.ResetToDefaultRulesRsp ResetToDefaultRules(global::Pb.Rpc.Client.SvcRules.ResetToDefaultRulesReq request);
        global::Pb.Rpc.Client.SvcRules.TriggerMacroRsp TriggerMacro(global::Pb.Rpc.Client.SvcRules.TriggerMacroReq request);
    }
	
}
