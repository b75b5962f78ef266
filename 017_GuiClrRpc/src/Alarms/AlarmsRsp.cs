using System.Linq;
using EagleClr;
using ProtoBuf;
using GuiClr.App;
using GuiClr.Rpc.ProtoBufHelpers;
using Pb.CmnSys;   // The google.ProtoBuf environment with " option csharp_namespace = "Pb.CmnSys";" - used by C# code in the protobuf input to protoc
using Pb.CmnSys.Alarms;

namespace GuiClr.Rpc.Alarms
{
    /// <summary>
    /// This is the base response type for all Alarms messages that this application requests from the service
    /// on the other end of the rpc connection.
    /// </summary>
    [ProtoContract]
    public class AlarmsRsp
    {
        /// <summary>
        /// This holds no fields yet; the alarm responses in this file share it as their common
        /// base.
        /// </summary>
        public AlarmsRsp()
        {
        }
    }
}
