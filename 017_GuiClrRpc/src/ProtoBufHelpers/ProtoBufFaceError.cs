/*
 * Pairs a face GID with the Error reported for it; instances fill the SpecificErrors lists of the
 * add-face replies.
 */
using EagleClr;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufFaceError : IProtoBufRpcResponse
    {
        public ProtoBufFaceError() { }

        public ProtoBufFaceError(GuiClr.App.FaceGid faceGid, Error error)
        {
            this.FaceGid = faceGid;
            this.Error = error;
        }

        [ProtoMember(1)]
        public GuiClr.App.FaceGid FaceGid { get; set; }

        [ProtoMember(2)]
        public Error Error { get; set; }
    }
}
