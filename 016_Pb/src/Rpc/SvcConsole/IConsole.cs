/*
 * Declares one console call, Execute, from CommandReq to CommandRsp.
 */
namespace Pb.Rpc.SvcConsole
{
	public interface IConsole
    {
        global::Pb.Rpc.SvcConsole.CommandRsp Execute(global::Pb.Rpc.SvcConsole.CommandReq request);
    }
	
}
