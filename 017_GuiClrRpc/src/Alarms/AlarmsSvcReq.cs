/*
 * Base for alarm requests, fixing the service name to Alarms for every subclass.
 */
using System.Net.Http;
using ProtoBuf;

namespace GuiClr.Rpc.Alarms
{
    public abstract class AlarmsSvcReq: IProtoBufRpcRequest
    {
        /// <inheritdoc />
        public abstract string MethodName { get; }

        public string ServiceName => "Alarms";
    }
}
