/*
 * Appearance-search request and reply for generating appearance info from a raw image and a
 * profile type, sent as GenerateAppearanceInfo to the ExternalAnalytics service.
 */
using System.Collections.Generic;

using ProtoBuf;

using GuiClr.Directory;
using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufGenerateAppearanceInfoReq : AppearanceSearchSvcReq
    {
        /// <summary>
        /// The image array is stored by reference, not copied, so changing its bytes before sending
        /// changes the request.
        /// </summary>
        public ProtoBufGenerateAppearanceInfoReq(byte[] rawImageData, AppearanceProfileType profileType)
        {
            this.RawImage = rawImageData;
            this.AppProfileType = profileType;
        }

        public override string MethodName => "GenerateAppearanceInfo";

        [ProtoMember(1)]
        public byte[] RawImage { get; set; }

        [ProtoMember(2)]
        public AppearanceProfileType AppProfileType { get; set; }
    }

    [ProtoContract]
    public class ProtoBufGenerateAppearanceInfoRsp : IProtoBufRpcResponse
    {
        public ProtoBufGenerateAppearanceInfoRsp()
        {
        }

        [ProtoMember(1)]
        public Error Error
        {
            get;
            set;
        }

        /// <summary>
        /// This list has no initializer, so it stays null when nothing has filled it.
        /// </summary>
        [ProtoMember(2)]
        public List<ProtoBufAppearanceInfoError> AppearanceInfoErrors
        {
            get;
            set;
        }
    }
}
