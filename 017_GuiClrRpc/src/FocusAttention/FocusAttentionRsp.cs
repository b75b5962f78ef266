/*
 * An empty protobuf contract for FocusAttention replies, with no fields at all.
 */
using ProtoBuf;

namespace GuiClr.Rpc.FocusAttention
{
    [ProtoContract]
    public class FocusAttentionRsp
    {
        public FocusAttentionRsp()
        {
        }
    }
}
