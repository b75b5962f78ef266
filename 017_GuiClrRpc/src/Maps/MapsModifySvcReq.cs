/*
 * Abstract bases fixing the service name, MapsModify or MapsRead; each subclass supplies only the
 * method name.
 */
namespace GuiClr.Rpc.Maps
{
	public abstract class MapsModifySvcReq : IProtoBufRpcRequest
	{
		public string ServiceName => "MapsModify";
		public abstract string MethodName { get; }
	}

	public abstract class MapsReadSvcReq : IProtoBufRpcRequest
	{
		public string ServiceName => "MapsRead";
		public abstract string MethodName { get; }
	}
}
