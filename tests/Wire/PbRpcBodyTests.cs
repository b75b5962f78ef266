using System.IO;
using ProtoBuf;
using Xunit;

namespace Tests.Wire
{
    public class PbRpcBodyTests
    {
        [Fact]
        public void A_request_the_client_writes_after_its_header_reads_back_as_the_services_message()
        {
            var stream = new MemoryStream();
            Serializer.SerializeWithLengthPrefix(stream, new Pb.Net.Rpc.ReqHdr { domain = "Client", service = "FocusAttention", method = "FocusAttentionActivation", seq = 1 }, PrefixStyle.Base128);
            GuiClr.App.Serializer.SerializeAll(stream, new GuiClr.Rpc.FocusAttention.ActivationReq(new byte[] { 1, 2, 3 }));
            stream.Position = 0;

            var header = Serializer.DeserializeWithLengthPrefix<Pb.Net.Rpc.ReqHdr>(stream, PrefixStyle.Base128);
            var body = Serializer.Deserialize<Pb.Rpc.Client.SvcFocusAttention.ActivationReq>(stream);

            Assert.Equal("FocusAttentionActivation", header.method);
            Assert.Equal(new byte[] { 1, 2, 3 }, body.session_id);
        }
    }
}
