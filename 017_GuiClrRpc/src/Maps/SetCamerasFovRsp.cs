/*
 * Protobuf reply to a camera field-of-view update, holding an overall error plus one result per
 * camera, and folding them into a single Error.
 */
namespace GuiClr.Rpc.Maps
{
    using GuiClr.App;
    using GuiClr.Rpc.ProtoBufHelpers;
    using System.Collections.Generic;
    using System.Linq;

    using EagleClr;

    using ProtoBuf;


    [ProtoContract]
    public class SetCamerasFovRsp : IProtoBufRpcResponse
    {
        public SetCamerasFovRsp() { }

        [ProtoMember(1)]
        public Error OverallError { get; set; }

        [ProtoMember(2)]
        public IList<SetCameraFovResult> Results { get; set; } = new List<SetCameraFovResult>();

        public Error Error
        {
            get
            {
                // Per-camera failures take priority: the first result whose Error ErrorUtil
                // reports as a failure is returned. Only when none fails does OverallError come
                // back, so an empty Results list yields OverallError.
                var errorResult = this.Results.FirstOrDefault(result => ErrorUtil.IsFailure(result.Error));

                if (errorResult != null)
                {
                    return errorResult.Error;
                }

                return this.OverallError;
            }
        }
    }
}
