namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// Base for requests routed to the SharedView service.
    /// </summary>
    public abstract class SharedViewSvcReq : IProtoBufRpcRequest
    {
        public string ServiceName => "SharedView";

        public abstract string MethodName { get; }
    }
}
